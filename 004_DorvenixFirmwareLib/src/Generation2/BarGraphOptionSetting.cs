/*
 * Bar graph option, stored as one byte of DeviceSettingsRecord; the second member implicitly takes
 * value 1.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  public enum BarGraphOptionSetting : byte {
    BarGraphDisabled = 0,
    DisplayHeaderLifterAngle
  }
}
