/*
 * Models the first-generation S10 device: fixed flash geometry, one buildable command (trackpoint
 * reading), a power check that always reports powered, and a firmware version taken from a
 * constant instead of being asked of the device. DoGetCommand is the factory that builds commands
 * for this connection. Adding a command therefore means extending both the allowed-actions
 * argument passed to the base and that switch.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation1
{
    public class Connection : FirmwareLib.Connection
    {
        /// <summary>
        /// 0x80000 bytes in 0x10000-byte sectors gives 8 sectors, each holding 256 pages of 0x100
        /// bytes.
        /// </summary>
        private const int FlashMemorySize = 0x80000; // 512 KB
        private const int FlashMemorySectorSize = 0x10000; // 64 KB
        private const int FlashMemoryPageSize = 0x100; // 256 B
        private const int FlashMemorySectorEraseDelay = 3000; // 3 s
        private const int FtdiReadTimeout = 500;
        private const int FtdiWriteTimeout = 500;

        internal Connection(string serialNo, VersionNo hardwareVersionNo) :
            base(serialNo, hardwareVersionNo,
                CommandType.ReadTrackpoints,
                new FlashMemory(FlashMemorySize, FlashMemorySectorSize,
                    FlashMemoryPageSize, FlashMemorySectorEraseDelay),
                FtdiReadTimeout, FtdiWriteTimeout, 50)
        {
        }

        protected override Command DoGetCommand(CommandType commandType)
        {
            Command command;
            if (commandType == CommandType.ReadTrackpoints)
                command = new ReadTrackpointsCommand(this);
            else
                throw new NotImplementedException(string.Format(
                    "No command is implemented for the action {0}.", commandType));
            return command;
        }

        internal override bool DoCheckIfPowered()
        {
            return true;
        }

        internal override void DoSetFirmwareVersionNo()
        {
            // No device query happens here, so every S10 connection reports the same constant
            // version.
            FirmwareVersionNo = VersionNo.CurrentS10FirmwareVersion;
        }

        public override string ToString()
        {
            return string.Format("Dorvenix S10 {0} Firmware: {1}",
                this.HardwareVersionNo, this.FirmwareVersionNo != null ? this.FirmwareVersionNo.ToString() : "Unknown");
        }
    }
}
