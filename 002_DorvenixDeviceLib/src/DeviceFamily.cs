namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Device families; Unknown is value 0 and so is the default.
    /// </summary>
    public enum DeviceFamily
    {
        Unknown,
        FtdiDevice
    }
}
