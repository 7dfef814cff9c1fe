/*
 * Yields Firmware2_0 trackpoint log records from the connection until Position reaches the count
 * given at construction, then returns null to mark the end.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class TrackpointLogReader : RecordReader
    {
        public TrackpointLogReader(Dorvenix.FirmwareLib.Connection connection, int numLogsToRead) : base(connection)
        {
            NumLogsToRead = numLogsToRead;
        }

        public int NumLogsToRead { get; private set; }
        
        protected override Record GetNextRecord()
        {
            if (Position >= NumLogsToRead)
            {
                return null;
            }

            return Connection.ReadRecord<TrackpointLogRecord>();
        }
    }
}
