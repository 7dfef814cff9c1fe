/*
 * Flags enum with one bit for each sync minute from one to nine; a value combining all of them is
 * 0x1FF and needs nine bits.
 */
using System;

namespace Dorvenix.DeviceLib
{
    [Flags]
    public enum StartSequence
    {
        None = 0x00,
        SyncAtOneMinute = 0x01,
        SyncAtTwoMinutes = 0x02,
        SyncAtThreeMinutes = 0x04,
        SyncAtFourMinutes = 0x08,
        SyncAtFiveMinutes = 0x10,
        SyncAtSixMinutes = 0x20,
        SyncAtSevenMinutes = 0x40,
        SyncAtEightMinutes = 0x80,
        SyncAtNineMinutes = 0x100
    }
}
