/*
 * Sends the WriteDeviceSettings signal and executes for a record, reading back a
 * CommandResultRecord rather than the settings.
 */
namespace Dorvenix.FirmwareLib.Generation2.SpeedPuck {

  public class WriteDeviceSettingsCommand : CommandWithEcho {

    /// <summary>
    /// The post-execute argument is the literal 2000 rather than
    /// Timeouts.PostExecuteCommandOperation, which the read command uses.
    /// </summary>
    internal WriteDeviceSettingsCommand(Connection connection)
      : base(connection, FirmwareLib.CommandSignal.WriteDeviceSettings, CommandExecuteType.ExecuteRecord,
             false, true, Timeouts.PreExecuteCommandOperation, 2000) { }

    protected override void DoGetNoResult() {
      throw new System.NotImplementedException();
    }

    protected override Record DoGetRecord() {
      return this.Connection.ReadRecord<CommandResultRecord>();
    }

    protected override RecordReader DoGetRecordReader() {
      throw new System.NotImplementedException();
    }
  }
}
