namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Operation modes numbered 0 through 3 in declaration order; they are not bit flags.
    /// </summary>
    public enum DeviceOperationOption
    {
        NormalOperation,
        RaceOperation,
        MotorSportsOperation,
        BlankDisplayOperation
    }
}
