/*
 * Stores one timestamped position with speed and heading, which cannot change after creation, and
 * converts the file format's trackpoints into this form.
 */
using System;
using Dorvenix.SchemasLib;
using DorvenixControlCenterFile = Dorvenix.SchemasLib.DorvenixControlCenterFile;

namespace Dorvenix.CoreLib
{
    public class Trackpoint
    {
        internal Trackpoint(DateTime timestamp, Coordinates position, float speed, float heading)
        {
            // Only Local timestamps are accepted; CreateFromFileTrackpoint converts file values
            // before they reach here.
            if(timestamp.Kind != DateTimeKind.Local)
            {
                throw new ArgumentException("Timestamp must be stored as a local time.");
            }
            Timestamp = timestamp;
            Position = position;
            Speed = speed;
            Heading = heading;
        }

        public DateTime Timestamp { get; }
        public float Heading { get; }
        public float Speed { get; }
        public Coordinates Position { get; }

        public static Trackpoint CreateFromFileTrackpoint(DorvenixControlCenterFile.TrackpointType fileTrackpoint)
        {
            // The file's dateTimeUtc goes through DateTimeHelper. A MinValue timestamp keeps its
            // kind, so the constructor throws unless that kind is already Local.
            return new Trackpoint(DateTimeHelper.ConvertDateTimeToLocal(fileTrackpoint.dateTimeUtc), 
                new Coordinates(fileTrackpoint.latitude, fileTrackpoint.longitude), fileTrackpoint.speed, fileTrackpoint.heading);
        }
    }
}
