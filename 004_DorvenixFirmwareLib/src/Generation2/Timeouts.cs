namespace Dorvenix.FirmwareLib.Generation2
{
    /// <summary>
    /// Host wait timeouts in milliseconds around a command's execution; Timeout needs at least 10.
    /// </summary>
    internal static class Timeouts
    {
        internal const int PreExecuteCommandOperation = 200;
        internal const int PostExecuteCommandOperation = 200;
    }
}
