/*
 * Sixteen-bit flags with one bit for each sync minute from one to nine, so any set of sync points
 * can be combined; bit 8 (value 256) needs more than one byte.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  [System.Flags]
  public enum StartSequenceSetting : short {
    None            = 0,
    SyncAtOneMinute  = 1 << 0,
    SyncAtTwoMinutes = 1 << 1,
    SyncAtThreeMinutes = 1 << 2,
    SyncAtFourMinutes = 1 << 3,
    SyncAtFiveMinutes = 1 << 4,
    SyncAtSixMinutes = 1 << 5,
    SyncAtSevenMinutes = 1 << 6,
    SyncAtEightMinutes = 1 << 7,
    SyncAtNineMinutes = 1 << 8
  }
}
