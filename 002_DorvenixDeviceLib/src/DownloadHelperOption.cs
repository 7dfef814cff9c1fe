namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Download options with bit values 1 and 2, which can be combined with OR.
    /// </summary>
    public enum DownloadHelperOption
    {
        None = 0x00,
        DownloadTimePeriod=0x01,
        DownloadTrackpointsFromLogs=0x02,
    }
}
