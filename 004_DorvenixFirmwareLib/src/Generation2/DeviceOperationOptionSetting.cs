/*
 * Operation modes numbered 0 to 3, stored as one byte of the settings record.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  public enum DeviceOperationOptionSetting : byte {
    NormalOperation = 0,
    RaceOperation,
    MotorSportsOperation,
    BlankDisplayOperation
  }
}
