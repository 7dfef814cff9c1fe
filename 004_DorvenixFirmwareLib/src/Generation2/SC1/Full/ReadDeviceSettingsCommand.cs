/*
 * Reads the Full option's device settings through the echo-based command flow with the standard
 * timeouts. It returns the DeviceSettingsRecord with the 17-byte body; only the single-record form
 * is supported.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Full
{
    public class ReadDeviceSettingsCommand : CommandWithEcho
    {
        internal ReadDeviceSettingsCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.ReadDeviceSettings, CommandExecuteType.ExecuteRecord, false, true,
            Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation) { }

        protected override Record DoGetRecord()
        {
            return Connection.ReadRecord<DeviceSettingsRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotSupportedException();
        }

        protected override void DoGetNoResult()
        {
            throw new NotSupportedException();
        }
    }
}
