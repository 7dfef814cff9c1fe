/*
 * Reads Firmware2_2 trackpoint log records with no count of its own; the list ends only when
 * ReadRecord returns null.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2
{
    public class TrackpointLogReader : RecordReader
    {
        public TrackpointLogReader(Dorvenix.FirmwareLib.Connection connection) : base(connection) {}

        protected override Record GetNextRecord()
        {
            return Connection.ReadRecord<TrackpointLogRecord>();
        }
    }
}
