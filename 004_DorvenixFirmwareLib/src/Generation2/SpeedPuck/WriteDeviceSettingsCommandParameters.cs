/*
 * Parameters for sending the SpeedPuck DeviceSettingsRecord; nothing is added to the generic base.
 */
namespace Dorvenix.FirmwareLib.Generation2.SpeedPuck {

  public class WriteDeviceSettingsCommandParameters : SendRecordCommandParameters<DeviceSettingsRecord> {
  }
}
