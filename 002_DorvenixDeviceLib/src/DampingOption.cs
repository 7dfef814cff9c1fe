namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Damping choices from none to four minutes; the values are ordinals 0 to 8, not seconds.
    /// </summary>
    public enum DampingOption
    {
        NoDamping,
        OneSecond,
        TwoSeconds,
        FiveSeconds,
        TenSeconds,
        ThirtySeconds,
        OneMinute,
        TwoMinutes,
        FourMinutes
    }
}
