/*
 * Parameters for sending a DeviceSettingsRecord; nothing is added to the generic base.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Basic {

  public class WriteDeviceSettingsCommandParameters : SendRecordCommandParameters<DeviceSettingsRecord> {
  }
}
