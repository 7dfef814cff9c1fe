/*
 * Asks how many trackpoints the device holds and returns the count in a
 * TrackpointCountQueryRecord. The pre-execute timeout is a literal 1000 rather than the shared
 * default.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointCountQueryCommand : CommandWithEcho
    {
        internal TrackpointCountQueryCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.TrackpointCountQuery, CommandExecuteType.ExecuteRecord, true, 
            false, 1000, Timeouts.PostExecuteCommandOperation)
        {
        }

        protected override Record DoGetRecord()
        {
            return this.Connection.ReadRecord<TrackpointCountQueryRecord>();
        }

        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
    }
}
