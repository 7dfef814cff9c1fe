/*
 * Names the legacy trackpoint layout used by firmware 2.0 or earlier.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class TrackpointRecord : LegacyTrackpointRecord
    {
        public TrackpointRecord() : base() { }
    }
}
