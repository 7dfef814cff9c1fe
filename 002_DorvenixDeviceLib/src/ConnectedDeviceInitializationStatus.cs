namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Initialization states from Uninitialized, which is 0 and the default, through success or
    /// error.
    /// </summary>
    public enum ConnectedDeviceInitializationStatus
    {
        Uninitialized,
        Initializing,
        Initialized,
        InitializationError
    }
}
