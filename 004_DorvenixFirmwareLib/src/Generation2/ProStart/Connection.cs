/*
 * Connection for the ProStart device: it hands its base a fixed set of command types, one flash
 * memory layout and FTDI timeouts, and maps each listed command type to a new command bound to
 * this connection. The power and firmware checks each get a command through GetCommand, execute it
 * for a single record and dispose it. Timeouts there are caught, so a silent device reads as
 * unpowered and keeps whatever firmware version it had. ToString prints Unknown until a firmware
 * version has been read.
 */
namespace Dorvenix.FirmwareLib.Generation2.ProStart {

  public class Connection : Dorvenix.FirmwareLib.Generation2.Connection {

    /// <summary>
    /// Flash geometry: 2097152 bytes is 32 sectors of 65536 bytes, and each sector holds 256 pages
    /// of 256 bytes.
    /// </summary>
    private const int FlashMemorySize = 2097152;
    private const int FlashMemorySectorSize = 65536;
    private const int FlashMemoryPageSize = 256;
    private const int FlashMemorySectorEraseDelay = 3000;

    private const int FtdiReadTimeout = 500;
    private const int FtdiWriteTimeout = 500;

    private const int CycleLengthParam = 50;

    /// <summary>
    /// The flags the constructor passes to the base class.
    /// </summary>
    private const CommandType AllowedActionsParam =
          CommandType.PowerTest
              | CommandType.ReadFirmwareVersionNo
              | CommandType.ReadTrackpoints
              | CommandType.ReadTrackpointLogs
              | CommandType.WriteFirmware
              | CommandType.EraseTrackpoints
              | CommandType.ReadEeprom
              | CommandType.TrackpointCountQuery
              | CommandType.UploadTrackpoint
              | CommandType.InitializeEeprom;

    /// <summary>
    /// Every ProStart connection gets the same flash layout and timeouts; only the serial number
    /// and hardware version vary.
    /// </summary>
    public Connection(string serialNo, VersionNo hardwareVersionNo)
      : base (serialNo,
              hardwareVersionNo,
              AllowedActionsParam,
              new FlashMemory(FlashMemorySize, FlashMemorySectorSize,
                              FlashMemoryPageSize, FlashMemorySectorEraseDelay),
                              FtdiReadTimeout, FtdiWriteTimeout, CycleLengthParam) { }

    /// <summary>
    /// Returns a fresh command per call. The switch matches single values, so a combination of
    /// flags falls to the default and throws, as do the four user information and device settings
    /// types that have no case here.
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
        case CommandType.UploadTrackpoint: return new UploadTrackpointCommand(this);
        case CommandType.ReadEeprom: return new ReadEepromCommand(this);
        case CommandType.InitializeEeprom: return new InitializeEepromCommand(this);
        default: throw new System.InvalidOperationException(
          string.Format("No matching command was found for the action {0} on the connection {1}.",
                        commandType.ToString(), this));
      }
    }

    /// <summary>
    /// True only when a record arrives with Power equal to 1; a null record, any other Power value
    /// or a TimeoutException gives false, while other exceptions propagate.
    /// </summary>
    internal override bool DoCheckIfPowered() {
      try {
        using (var command = GetCommand(CommandType.PowerTest)) {
          // The direct cast throws InvalidCastException if the command yields a record of another
          // type; a null result passes through.
          var powerTestRecord = (PowerTestRecord)command.ExecuteRecord();
          return (powerTestRecord != null && powerTestRecord.Power == 1);
        }
      }
      catch (System.TimeoutException) {
        return false;
      }
    }

    /// <summary>
    /// On a null record or a timeout, neither the version nor the option is changed, so ToString
    /// keeps showing Unknown if no version was read before.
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

    public override string ToString() {
      return string.Format("Dorvenix ProStart {0} Firmware: {1} ({2})",
                           this.HardwareVersionNo,
                           this.FirmwareVersionNo == null ? "Unknown" : this.FirmwareVersionNo.ToString(),
                           this.FirmwareOption);
    }
  }
}
