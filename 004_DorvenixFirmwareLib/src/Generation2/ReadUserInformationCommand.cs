/*
 * Fetches the user information block stored on the device and returns it as a
 * UserInformationRecord. The record's body length comes from the reply itself rather than from a
 * fixed size.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class ReadUserInformationCommand : CommandWithEcho
    {
        internal ReadUserInformationCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.ReadUserInformation, CommandExecuteType.ExecuteRecord, 
            true, false, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation)
        {
        }

        protected override Record DoGetRecord()
        {
            return this.Connection.ReadRecord<UserInformationRecord>();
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
