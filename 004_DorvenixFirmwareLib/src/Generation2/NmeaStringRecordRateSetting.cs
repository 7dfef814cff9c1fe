/*
 * Rates are powers of two from 1 to 16, with zero named Unknown; written as the first settings
 * byte.
 */
namespace Dorvenix.FirmwareLib.Generation2 {

  public enum NmeaStringRecordRateSetting : byte {
    Unknown = 0,
    All = 1,
    EveryTwo = 2,
    EveryFour = 4,
    EveryEight = 8,
    EverySixteen = 16
  }
}
