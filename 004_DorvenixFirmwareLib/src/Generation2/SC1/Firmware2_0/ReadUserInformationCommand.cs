/*
 * Reads the user information record from firmware 2.0 or earlier using the legacy signal with flow
 * control off. It waits up to 500 ms for the device to write before parsing. It returns whatever
 * ReadRecord gives, which the connection's own legacy read treats as possibly null.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class ReadUserInformationCommand : Command
    {
        internal ReadUserInformationCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.LegacyReadUserInformation, CommandExecuteType.ExecuteRecord, true, false) { }

        protected override Record DoExecuteRecord()
        {
            Connection.SetFlowControl(false);
            
            Connection.SendCharacter(CommandSignal);

            const int waitTimeout = 500; // milliseconds

            Connection.WaitForDeviceToWrite(waitTimeout);
            
            return Connection.ReadRecord<UserInformationRecord>();
        }
        
        protected override RecordReader DoExecuteReader()
        {
            throw new NotSupportedException();
        }

        protected override void DoExecuteNoResult()
        {
            throw new NotSupportedException();
        }        
    }
}
