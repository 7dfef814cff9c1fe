/*
 * Converts a Trackpoint into the firmware's TrackpointRecord, storing the timestamp in UTC and
 * narrowing latitude and longitude to float.
 */
using Dorvenix.CoreLib;
using Dorvenix.FirmwareLib.Generation2;

namespace Dorvenix.DeviceLib
{
    public static class TrackpointHelper
    {
        public static TrackpointRecord CreateRecord (Trackpoint t)
        {
            return new TrackpointRecord {
                Timestamp = t.Timestamp.ToUniversalTime(),
                Latitude = (float)t.Position.Latitude,
                Longitude = (float)t.Position.Longitude,
                Heading = t.Heading,
                Speed = t.Speed
            };
        }
    }
}
