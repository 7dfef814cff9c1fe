/*
 * Flags enum of display modes with one bit each, so modes combine with bitwise OR.
 */
using System;

namespace Dorvenix.DeviceLib
{
    [Flags]
    public enum DeviceMode
    {
        None=0x00,
        Speedometer=0x01,
        Compass=0x02,
        VelocityMadeGood=0x04,
        Timer=0x08,
        StartLine=0x10,
        TacticalCompass=0x20
    }
}
