namespace Dorvenix.FtdiLib
{
    /// <summary>
    /// FTDI device status - this is the same regardless of device.
    /// </summary>
    public class DeviceStatus
    {
        /// <summary>
        /// Internal constructor, so instances only come from Device.GetStatus.
        /// </summary>
        internal DeviceStatus(int numBytesInRxQueue, int numBytesInTxQueue)
        {
            NumBytesInRxQueue = numBytesInRxQueue;
            NumBytesInTxQueue = numBytesInTxQueue;
        }

        /// <summary>
        /// Gets the number of bytes in the device's RX buffer.
        /// </summary>
        public int NumBytesInRxQueue { get; }

        /// <summary>
        /// Gets the number of bytes in the device's TX buffer.
        /// </summary>
        public int NumBytesInTxQueue { get; }
    }
}
