/*
 * Operations a connected device can be carrying out; None is value 0, so it is the default for an
 * unset field.
 */
namespace Dorvenix.DeviceLib
{
    public enum ConnectedDeviceAction
    {
        None,
        ReadingTrackpoints,
        ErasingTrackpoints,
        ReadingTrackpointLogs,
        UpdatingFirmware,
        ReadingDeviceSettings,
        ReadingUserInformation,
        UpdatingUserInformation,
        UpdatingDeviceSettings,
    }
}
