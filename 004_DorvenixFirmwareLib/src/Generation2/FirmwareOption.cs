/*
 * Firmware variant in a 16-bit value; because Full is zero, HasFlag(Full) is always true.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  [System.Flags]
  public enum FirmwareOption : short {
    Full = 0,
    Basic = 1,
  }
}
