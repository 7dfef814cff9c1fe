/*
 * A first-generation trackpoint that uses the legacy trackpoint record layout unchanged.
 */
namespace Dorvenix.FirmwareLib.Generation1
{
    public class TrackpointRecord : LegacyTrackpointRecord
    {
    }
}
