/*
 * Connection for the SpeedPuck device, built like the ProStart one but with all fourteen command
 * types, including user information and device settings. The constructor fixes the flash layout
 * and FTDI timeouts, and DoGetCommand turns each command type into a new command bound to this
 * connection. The power and firmware checks each get a command, execute it for one record and
 * dispose it. A TimeoutException in either check is caught, so the device reads as unpowered, or
 * the firmware version stays as it was. ToString prints Unknown until a version has been read.
 */
namespace Dorvenix.FirmwareLib.Generation2.SpeedPuck {

  public class Connection : Dorvenix.FirmwareLib.Generation2.Connection {

    /// <summary>
    /// Same geometry as ProStart: 32 sectors of 65536 bytes, each made of 256 pages of 256 bytes,
    /// 2097152 bytes in all.
    /// </summary>
    private const int FlashMemorySize = 2097152;
    private const int FlashMemorySectorSize = 65536;
    private const int FlashMemoryPageSize = 256;
    private const int FlashMemorySectorEraseDelay = 3000;

    private const int FtdiReadTimeout = 500;
    private const int FtdiWriteTimeout = 500;

    private const int CycleLengthParam = 50;

    /// <summary>
    /// The allowed set ORs every CommandType member, so the SpeedPuck connection accepts each
    /// command the enum defines.
    /// </summary>
    public Connection(string serialNo, VersionNo hardwareVersionNo)
      : base (serialNo,
              hardwareVersionNo,
              CommandType.PowerTest
                  | CommandType.ReadFirmwareVersionNo
                  | CommandType.ReadTrackpoints
                  | CommandType.ReadTrackpointLogs
                  | CommandType.WriteUserInformation
                  | CommandType.ReadUserInformation
                  | CommandType.ReadDeviceSettings
                  | CommandType.WriteDeviceSettings
                  | CommandType.WriteFirmware
                  | CommandType.EraseTrackpoints
                  | CommandType.ReadEeprom
                  | CommandType.TrackpointCountQuery
                  | CommandType.UploadTrackpoint
                  | CommandType.InitializeEeprom,
              new FlashMemory(FlashMemorySize, FlashMemorySectorSize,
                              FlashMemoryPageSize, FlashMemorySectorEraseDelay),
                              FtdiReadTimeout, FtdiWriteTimeout, CycleLengthParam) { }

    /// <summary>
    /// Each of the fourteen CommandType values has a case here, so only a combined or undefined
    /// value reaches the default and throws; each call builds a new command that the caller
    /// disposes.
    /// </summary>
    protected override Command DoGetCommand(CommandType commandType) {
      switch (commandType) {
        case CommandType.PowerTest: return new PowerTestCommand(this);
        case CommandType.ReadFirmwareVersionNo: return new ReadFirmwareVersionNoCommand(this);
        case CommandType.WriteFirmware: return new WriteFirmwareCommand(this);
        case CommandType.ReadTrackpointLogs: return new ReadTrackpointLogsCommand(this);
        case CommandType.TrackpointCountQuery: return new TrackpointCountQueryCommand(this);
        case CommandType.ReadTrackpoints: return new ReadTrackpointsCommand(this);
        case CommandType.EraseTrackpoints: return new EraseTrackpointsCommand(this);
        case CommandType.ReadUserInformation: return new ReadUserInformationCommand(this);
        case CommandType.WriteUserInformation: return new WriteUserInformationCommand(this);
        case CommandType.ReadDeviceSettings: return new ReadDeviceSettingsCommand(this);
        case CommandType.WriteDeviceSettings: return new WriteDeviceSettingsCommand(this);
        case CommandType.UploadTrackpoint: return new UploadTrackpointCommand(this);
        case CommandType.ReadEeprom: return new ReadEepromCommand(this);
        case CommandType.InitializeEeprom: return new InitializeEepromCommand(this);
        default: throw new System.InvalidOperationException(
          string.Format("No matching command was found for the action {0} on the connection {1}.",
                        commandType, this));
      }
    }

    /// <summary>
    /// Power is on only for a non-null PowerTestRecord with Power equal to 1; a timeout gives false
    /// and other exceptions propagate to the caller.
    /// </summary>
    internal override bool DoCheckIfPowered() {
      try {
        using (var command = GetCommand(CommandType.PowerTest)) {
          // The cast assumes the PowerTest command yields a PowerTestRecord; a record of another
          // type would throw InvalidCastException.
          var powerTestRecord = (PowerTestRecord)command.ExecuteRecord();
          return (powerTestRecord != null && powerTestRecord.Power == 1);
        }
      }
      catch (System.TimeoutException) {
        return false;
      }
    }

    /// <summary>
    /// Copies the major and minor numbers and the option from the record; a null record or a
    /// timeout leaves both properties untouched.
    /// </summary>
    internal override void DoSetFirmwareVersionNo() {
      try {
        using (var command = GetCommand(CommandType.ReadFirmwareVersionNo)) {
          var firmwareVersionNoRecord = (FirmwareVersionNoRecord)command.ExecuteRecord();
          if (firmwareVersionNoRecord == null) {
            return;
          }
          this.FirmwareVersionNo = new VersionNo(firmwareVersionNoRecord.MajorVersionNo,
                                                 firmwareVersionNoRecord.MinorVersionNo);
          this.FirmwareOption = firmwareVersionNoRecord.FirmwareOption;
        }
      }
      catch (System.TimeoutException) { }
    }

    /// <summary>
    /// With no version read yet, the firmware part of the text reads Unknown, followed by the
    /// option in parentheses.
    /// </summary>
    public override string ToString() {
      return string.Format("Dorvenix SpeedPuck {0} Firmware: {1} ({2})",
                           this.HardwareVersionNo,
                           this.FirmwareVersionNo == null ? "Unknown" : this.FirmwareVersionNo.ToString(),
                           this.FirmwareOption);
    }
  }
}
