namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Device models; Unknown is 0, so it is the default for unset values.
    /// </summary>
    public enum DorvenixDeviceType
    {
        Unknown,
        S10,
        SC1,
        SpeedPuck,
        ProStart
    }
}
