/*
 * One byte of mode flags with one bit per mode, so several modes can be combined; None is zero.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  [System.Flags]
  public enum DeviceModeSetting : byte {
    None               = 0,
    Speedometer        = 1 << 0,
    Compass            = 1 << 1,
    VelocityMadeGood   = 1 << 2,
    Timer              = 1 << 3,
    StartLine          = 1 << 4,
    TacticalCompass    = 1 << 5
  }
}
