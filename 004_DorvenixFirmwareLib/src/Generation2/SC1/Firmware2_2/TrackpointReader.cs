/*
 * Reads Firmware2_2 trackpoint records with no count of its own; the sequence ends only when
 * ReadRecord returns null.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2
{
    public class TrackpointReader: RecordReader
    {
        public TrackpointReader(Dorvenix.FirmwareLib.Connection connection) : base(connection) {}

        protected override Record GetNextRecord()
        {
            return Connection.ReadRecord<TrackpointRecord>();
        }
    }
}
