/*
 * Bit flags, one per way a command can be executed.
 */
namespace Dorvenix.FirmwareLib {

  [System.Flags]
  public enum CommandExecuteType : int {
    ExecuteNoResult = 1 << 0,
    ExecuteRecord = 1 << 1,
    ExecuteReader = 1 << 2,
  }
}
