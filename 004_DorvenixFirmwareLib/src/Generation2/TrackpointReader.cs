/*
 * Reads one second-generation TrackpointRecord per call. Unlike the first-generation reader, it
 * does not catch read failures.
 */
namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointReader :
        RecordReader
    {
        public TrackpointReader(FirmwareLib.Connection connection) :
            base(connection)
        {
        }

        protected override Record GetNextRecord()
        {
            return Connection.ReadRecord<TrackpointRecord>();
        }
    }
}
