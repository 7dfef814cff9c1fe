/*
 * Damping choices whose byte value equals the number of seconds in each member name, from 0 up to
 * 240.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  public enum DampingOptionSetting : byte {
    NoDamping = 0,
    OneSecond = 1,
    TwoSecond = 2,
    FiveSecond = 5,
    TenSecond = 10,
    ThirtySecond = 0x1e,
    OneMinute = 60,
    TwoMinutes = 120,
    FourMinutes = 240
  }
}
