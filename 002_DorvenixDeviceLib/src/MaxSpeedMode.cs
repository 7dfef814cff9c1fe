namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Ways to show top speed: the maximum, the ten-second average, or both.
    /// </summary>
    public enum MaxSpeedMode
    {
        ShowMax,
        ShowTenSecondAverage,
        ShowMaxAndTenSecondAverage
    }
}
