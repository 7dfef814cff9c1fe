/*
 * Describes one stored track log by index, trackpoint count, start time and end time. It accepts
 * only Local times and throws ArgumentException for any other kind.
 */
using System;

namespace Dorvenix.CoreLib
{
    public class TrackpointLog
    {
        public TrackpointLog(int logIndex, int numTrackpoints, DateTime startTime, DateTime endTime)
        {
            LogIndex = logIndex;
            NumTrackpoints = numTrackpoints;
            // The kind checks come after LogIndex and NumTrackpoints are set, but a throw still
            // discards the object.
            if(startTime.Kind != DateTimeKind.Local)
            {
                throw new ArgumentException("Start time must be a local time.");
            }
            StartTime = startTime;
            if(endTime.Kind != DateTimeKind.Local)
            {
                throw new ArgumentException("End time must be a local time.");
            }
            EndTime = endTime;
        }

        public int LogIndex { get; }
        public int NumTrackpoints { get; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
    }
}
