/*
 * Reads the device EEPROM into an EepromRecord. The post-execute timeout is five times the shared
 * default, which gives the device longer before the 1024-byte body is read.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class ReadEepromCommand : CommandWithEcho
    {
        internal ReadEepromCommand(FirmwareLib.Generation2.Connection connection) :
            base(connection, FirmwareLib.CommandSignal.ReadEeprom,
            CommandExecuteType.ExecuteRecord, true, 
            false, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation * 5)
        {
        }

        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }

        protected override Record DoGetRecord()
        {
            return this.Connection.ReadRecord<EepromRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
    }
}
