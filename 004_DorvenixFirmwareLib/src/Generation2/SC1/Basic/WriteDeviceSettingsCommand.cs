/*
 * Sends the WriteDeviceSettings signal as a record-executing command and answers with a
 * CommandResultRecord read back from the connection.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Basic {

  public class WriteDeviceSettingsCommand : CommandWithEcho {

    internal WriteDeviceSettingsCommand(Connection connection) : 
      base(connection, FirmwareLib.CommandSignal.WriteDeviceSettings, CommandExecuteType.ExecuteRecord,
           false, true, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation) { }

    protected override void DoGetNoResult() {
      throw new System.NotImplementedException();
    }

    /// <summary>
    /// The reply is a result record rather than the settings, unlike ReadDeviceSettingsCommand.
    /// </summary>
    protected override Record DoGetRecord() {
      return this.Connection.ReadRecord<CommandResultRecord>();
    }

    protected override RecordReader DoGetRecordReader() {
      throw new System.NotImplementedException();
    }
  }
}
