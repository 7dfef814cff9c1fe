/*
 * Reads one TrackpointLogRecord per call from the connection; read errors propagate to the caller.
 */
namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointLogReader :
        RecordReader
    {
        public TrackpointLogReader(FirmwareLib.Connection connection) :
            base(connection)
        {
        }

        protected override Record GetNextRecord()
        {
            return Connection.ReadRecord<TrackpointLogRecord>();
        }
    }
}
