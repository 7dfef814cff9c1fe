namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Initialization steps, numbered 0 through 4 in the order they are declared.
    /// </summary>
    public enum ConnectedDeviceInitializationSequence
    {
        Uninitialized,
        ReadUserInformation,
        ReadDeviceSettings,
        ReadTrackpointLogs,
        FullyInitialized
    }
}
