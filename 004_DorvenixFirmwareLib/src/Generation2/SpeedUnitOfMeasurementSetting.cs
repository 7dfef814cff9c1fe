/*
 * Speed units numbered 0 to 3, written as the third byte of the settings record.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  public enum SpeedUnitOfMeasurementSetting : byte {
    Knots = 0,
    MilesPerHour,
    KilometersPerHour,
    MetersPerSecond
  }
}
