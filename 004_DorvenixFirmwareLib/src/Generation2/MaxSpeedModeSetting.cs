/*
 * Maximum speed display choice, numbered 0 to 2, stored as one settings byte.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  public enum MaxSpeedModeSetting : byte {
    ShowMax = 0,
    ShowTenSecondAverage,
    ShowMaxAndTenSecondAverage
  }
}
