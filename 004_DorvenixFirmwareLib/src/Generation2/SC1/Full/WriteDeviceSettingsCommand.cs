/*
 * Writes the Full option's device settings. Its parameters type is SendRecordCommandParameters
 * over the Full DeviceSettingsRecord. The command then reads a CommandResultRecord as its reply,
 * allowing 2000 for the post-execute step instead of the standard timeout.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Full
{
    public class WriteDeviceSettingsCommand : CommandWithEcho
    {
        internal WriteDeviceSettingsCommand(Connection connection) : base(connection,
            FirmwareLib.CommandSignal.WriteDeviceSettings, CommandExecuteType.ExecuteRecord, false, true,
            Timeouts.PreExecuteCommandOperation, 2000) {}
            
        protected override void DoGetNoResult()
        {
            throw new NotSupportedException();
        }

        protected override Record DoGetRecord()
        {
            return Connection.ReadRecord<CommandResultRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotSupportedException();
        }
    }

    public class WriteDeviceSettingsCommandParameters : SendRecordCommandParameters<DeviceSettingsRecord>
    {
        public WriteDeviceSettingsCommandParameters() : base() {}
    }
}
