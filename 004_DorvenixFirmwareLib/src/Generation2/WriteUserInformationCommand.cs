/*
 * Writes user information to the device and returns its CommandResultRecord. Sending the signal
 * and the parameters uses a 5000 timeout, and the device gets 2000 to answer.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class WriteUserInformationCommand : CommandWithEcho
    {
        internal WriteUserInformationCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.WriteUserInformation, CommandExecuteType.ExecuteRecord, 
			true, false, 5000, 2000)
        {
        }

        protected override Record DoGetRecord()
        {
            return this.Connection.ReadRecord<CommandResultRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }

        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }
    }
}
