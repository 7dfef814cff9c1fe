/*
 * Asks the device for a power reading and returns a PowerTestRecord. A TimeoutException while
 * reading yields null, so callers must check for null to tell a missing reply from a reading.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class PowerTestCommand : CommandWithEcho
    {
        internal PowerTestCommand(FirmwareLib.Generation2.Connection connection) :
            base(connection, FirmwareLib.CommandSignal.PowerTest, CommandExecuteType.ExecuteRecord, false,
                false, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation)
        {
        }

        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }

        protected override Record DoGetRecord()
        {
            try
            {
                return this.Connection.ReadRecord<PowerTestRecord>();
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
    }
}
