/*
 * Yields Firmware2_0 trackpoint records until Position reaches the count fixed at construction. A
 * negative count is rejected, and a count of zero makes GetNextRecord return null at once, so an
 * empty log reads no records from the device.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class TrackpointReader : RecordReader
    {
        public TrackpointReader(Dorvenix.FirmwareLib.Connection connection, int numTrackpointsToRead) : base(connection)
        {
            if (numTrackpointsToRead < 0)
            {
                throw new ArgumentOutOfRangeException("numTrackpointsToRead");
            }
            
            NumTrackpointsToRead = numTrackpointsToRead;
        }

        public int NumTrackpointsToRead { get; private set; }
        
        protected override Record GetNextRecord()
        {
            if (Position >= NumTrackpointsToRead)
            {
                return null;
            }

            return Connection.ReadRecord<TrackpointRecord>();
        }
    }
}
