using System;

namespace Dorvenix.FtdiLib
{
    /// <summary>
    /// Ftdi device type, used to keep track of the firmware version running on the
    /// device.
    /// </summary>
    public enum FtdiDeviceType
    {
        /// <summary>
        /// Zero is the value a device type field holds before the firmware is identified.
        /// </summary>
        UnknownFtdiDevice = 0,
        /// <summary>
        /// Smartpuck classic 1.4, no longer supported
        /// </summary>
        SC1V4_5 = 1,
        /// <summary>
        /// Speedpuck 1.0
        /// </summary>
        SpeedPuckV1_0,
        /// <summary>
        /// Prostart 1.0
        /// </summary>
        ProStartV1_0,
        /// <summary>
        /// S10 1.4, the generation 1 device
        /// </summary>
        Generation1,
    }

    /// <summary>
    /// Status returned by every D2XX call; only Ok is success.
    /// </summary>
    enum ReturnCode
    {
        Ok = 0
    }

    /// <summary>
    /// Baud rates are passed as is to the D2XX call.
    /// </summary>
    enum BaudRate
    {
        Rate115200 = 115200
    }

    /// <summary>
    /// Flag values are passed as the open mode to the D2XX open call.
    /// </summary>
    [Flags]
    enum OpenOption
    {
        OpenBySerialNo = 0x00000001,
        OpenByDescription = 0x00000002,
        OpenByLocation = 0x00000004
    }

    [Flags]
    enum ListOption
    {
        ListBySerialNo = 1,
        ListByDescription = 2,
        ListAll = 0x20000000,
        ListByIndex = 0x40000000,
        /// <summary>
        /// unchecked is needed because 0x80000000 exceeds int.MaxValue; the cast gives the sign
        /// bit.
        /// </summary>
        ListNumberOnly = unchecked((int)0x80000000)
    }

    [Flags]
    enum PurgeOption
    {
        /// <summary>
        /// Rx and Tx can be combined to purge both buffers.
        /// </summary>
        Rx = 0x00000001,
        Tx = 0x00000002,
    }
}
