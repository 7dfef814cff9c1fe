namespace Dorvenix.DeviceLib
{

    /// <summary>
    /// Each value matches the number in its name, from 1 to 16; because no member is 0,
    /// default(RecordMode) is not a named value.
    /// </summary>
    public enum RecordMode
    {
        All = 1,
        EveryTwo = 2,
        EveryFour = 4,
        EveryEight = 8,
        EverySixteen = 16
    }

}
