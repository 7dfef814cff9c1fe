/*
 * Erases stored trackpoints and reads back a result record. The post-execute timeout comes from
 * the connection's flash sector-erase delay, so the device gets that long to start answering
 * before the result is read.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class EraseTrackpointsCommand : CommandWithEcho
    {
        internal EraseTrackpointsCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.EraseTrackpoints, CommandExecuteType.ExecuteRecord, true,
                 false, Timeouts.PreExecuteCommandOperation, connection.Memory.SectorEraseDelay)
        {
        }

        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }

        protected override Record DoGetRecord()
        {
            return this.Connection.ReadRecord<CommandResultRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
    }
}
