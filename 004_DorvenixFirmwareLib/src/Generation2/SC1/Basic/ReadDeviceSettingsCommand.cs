/*
 * A CommandWithEcho that sends the ReadDeviceSettings signal and executes for a record. It returns
 * a DeviceSettingsRecord read straight from the connection. Only record execution applies,
 * matching the constructor's CommandExecuteType.ExecuteRecord.
 */
namespace Dorvenix.FirmwareLib.Generation2.SC1.Basic {

  public class ReadDeviceSettingsCommand : CommandWithEcho {

    internal ReadDeviceSettingsCommand(Connection connection) :
      base(connection, FirmwareLib.CommandSignal.ReadDeviceSettings, CommandExecuteType.ExecuteRecord,
           false, true, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation) { }

    /// <summary>
    /// The generic read decides the record type, so callers can cast the returned Record to
    /// DeviceSettingsRecord.
    /// </summary>
    protected override Record DoGetRecord() {
      return this.Connection.ReadRecord<DeviceSettingsRecord>();
    }

    protected override RecordReader DoGetRecordReader() {
      throw new System.NotImplementedException();
    }

    protected override void DoGetNoResult() {
      throw new System.NotImplementedException();
    }
  }
}
