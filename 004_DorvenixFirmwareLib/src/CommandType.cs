/*
 * Bit flags with one distinct bit per device command, so a connection can OR several into a single
 * set; the ProStart connection passes ten of them to its base and the SpeedPuck passes all
 * fourteen.
 */
namespace Dorvenix.FirmwareLib {

  [System.Flags]
  public enum CommandType : int {
    PowerTest                = 1 << 0,
    ReadFirmwareVersionNo    = 1 << 1,
    ReadTrackpoints          = 1 << 2,
    ReadTrackpointLogs       = 1 << 3,
    WriteUserInformation     = 1 << 4,    // SpeedPuck
    ReadUserInformation      = 1 << 5,    // SpeedPuck
    ReadDeviceSettings       = 1 << 6,    // SpeedPuck
    WriteDeviceSettings      = 1 << 7,    // SpeedPuck
    WriteFirmware            = 1 << 8,
    EraseTrackpoints         = 1 << 9,
    ReadEeprom               = 1 << 10,
    TrackpointCountQuery     = 1 << 11,
    UploadTrackpoint         = 1 << 12,
    InitializeEeprom         = 1 << 13,
  }
}
