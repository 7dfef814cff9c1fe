/*
 * Speed units; Unknown is 0, so an unset value reads as Unknown.
 */
namespace Dorvenix.DeviceLib
{
    public enum SpeedUnitOfMeasurement
    {
        Unknown,
        Knots,
        MilesPerHour,
        KilometersPerHour,
        MetersPerSecond
    }
}
