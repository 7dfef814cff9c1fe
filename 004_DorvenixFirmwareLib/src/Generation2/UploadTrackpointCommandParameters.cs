/*
 * Parameters that carry a TrackpointRecord, with all behaviour coming from the generic base.
 */
namespace Dorvenix.FirmwareLib.Generation2
{
    public class UploadTrackpointCommandParameters :
        SendRecordCommandParameters<TrackpointRecord>
    {
    }
}
