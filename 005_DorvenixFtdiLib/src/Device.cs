namespace Dorvenix.FtdiLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using Dorvenix.Log;

    /// <summary>
    /// This is a static wrapper class around the unmanaged FTDI dlls. Note that the wrapper is static to handle the
    /// fact that the devices can come from any one of 24 COM ports. This code has been designed to be thread safe, with
    /// the caller responsible for maintaining all handles allocated by the class.
    /// </summary>
    public static class Device
    {
        public enum RtsState
        {
            /// <summary>
            /// An electrically-high output between the device's Ground and RTS pins.
            /// </summary>
            High,

            /// <summary>
            /// An electrically-low output between the device's Ground and RTS pins.
            /// </summary>
            Low
        }

        /// <summary>
        /// One shared logger for every caller, since the class is static.
        /// </summary>
        private static readonly LogService LogService = LogServiceFactory.Instance();

        #region Airwire Constants

        private const byte XOn = 0x11; // device to start sending again when in XON / XOFF mode
        private const byte XOff = 0x13; // device to stop sending when in XON / XOFF mode
        private const byte Ack = 0x06; // acknowledgement sent by device when running
        private const int FtDataBits7 = 7;
        private const int FtDataBits8 = 8;
        private const int FtStopBits1 = 0;
        private const int FtStopBits2 = 2;
        private const int FtParityNone = 0;
        private const int FtParityOdd = 1;
        private const int FtParityEven = 2;
        private const int FtParityMark = 3;
        private const int FtParitySpace = 4;
        private const int FtFlowNone = 0;
        private const int FtFlowRtsCts = 0x0100;
        private const int FtFlowDtrDsr = 0x0200;
        private const int FtFlowXonXoff = 0x0400;
        #endregion

        #region Wrapped unmanaged FTDI functions

        /// <summary>
        /// FT_ListDevices is imported twice under different signatures: this one takes an out int
        /// for the count-only call, the other fills a StringBuilder per index.
        /// </summary>
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ListDevices")]
        private static extern ReturnCode FT_GetDeviceCount(out int deviceIndex, string dummy,
            ListOption flags);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ListDevices")]
        private static extern ReturnCode FT_ListDevices(int deviceIndex, StringBuilder deviceString,
            ListOption flags);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Write")]
        private static extern ReturnCode FT_Write_Bytes(int deviceHandle, ref byte buffer, int numBytesToWrite,
            out int numBytesWritten);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Read")]
        private static extern ReturnCode FT_Read_Bytes(int deviceHandle, ref byte buffer, int numBytesToRead,
            out int numBytesReturned);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Open")]
        private static extern ReturnCode FT_Open(int index, out int handle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_OpenEx")]
        private static extern ReturnCode FT_OpenEx(string description, OpenOption flags, out int handle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ResetDevice")]
        private static extern ReturnCode FT_ResetDevice(int deviceHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Purge")]
        private static extern ReturnCode FT_Purge(int deviceHandle, PurgeOption option);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetBaudRate")]
        private static extern ReturnCode FT_SetBaudRate(int deviceHandle, BaudRate rate);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetDataCharacteristics")]
        private static extern ReturnCode FT_SetDataCharacteristics(int deviceHandle, byte wordLength, byte stopBits,
            byte parity);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetFlowControl")]
        private static extern ReturnCode FT_SetFlowControl(int deviceHandle, int flowControl, byte xonChar,
            byte xoffChar);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetTimeouts")]
        private static extern ReturnCode FT_SetTimeouts(int deviceHandle, int readTimeout, int writeTimeout);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetRts")]
        private static extern ReturnCode FT_SetRts(int deviceHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ClrRts")]
        private static extern ReturnCode FT_ClrRts(int deviceHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Close")]
        private static extern ReturnCode FT_Close(int deviceHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetStatus")]
        private static extern ReturnCode FT_GetStatus(int deviceHandle, out uint numBytesInRxQueue,
            out uint numBytesInTxQueue, out uint eventDWord);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetDeviceInfo")]
        private static extern ReturnCode FT_GetDeviceInfo(int deviceHandle, out int deviceType, out int deviceId,
            StringBuilder serialNo, StringBuilder description, IntPtr dummy);

        #endregion Wrapped unmanaged FTDI functions

        /// <summary>
        /// Get the number of FTDI devices currently available. Note that some echo devices appear to occur with Vista.
        /// </summary>
        /// <returns>The number of FTDI devices.</returns>
        public static int GetDeviceCount()
        {
            int deviceCount;
            
            // With ListNumberOnly the driver writes the device count into the first argument, and
            // the string argument is ignored.
            if (FT_GetDeviceCount(out deviceCount, string.Empty, ListOption.ListNumberOnly) != ReturnCode.Ok)
            {
                throw new DeviceException(nameof(FT_GetDeviceCount));
            }
            return deviceCount;
        }

        /// <summary>
        /// Get the serial no for the device at the specified index.
        /// </summary>
        /// <param name="deviceIndex">The device index.</param>
        /// <returns>The serial no.</returns>
        public static string GetDeviceSerialNo(int deviceIndex)
        {
            // The StringBuilder is created with default capacity, and the driver writes into its
            // buffer.
            var serialNo = new StringBuilder();
            if (FT_ListDevices(deviceIndex, serialNo, ListOption.ListBySerialNo | ListOption.ListByIndex) ==
                ReturnCode.Ok)
            {
                // Trim removes padding that the driver may leave around the serial no.
                return Convert.ToString(serialNo).Trim();
            }
            // A failed lookup returns an empty string instead of throwing, so callers must check
            // for empty.
            return string.Empty;
        }

        /// <summary>
        /// Get the device description for the device at the specified index.
        /// </summary>
        /// <param name="deviceIndex">The device index.</param>
        /// <returns>The device description.</returns>
        public static string GetDeviceDescription(int deviceIndex)
        {
            // The driver writes descriptions of up to 64 characters, more than the default capacity.
            var deviceDescription = new StringBuilder(64);
            if (FT_ListDevices(deviceIndex, deviceDescription, ListOption.ListByDescription | ListOption.ListByIndex) ==
                ReturnCode.Ok)
            {
                return Convert.ToString(deviceDescription).Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// pauseLength is in milliseconds and blocks the calling thread after the pin changes.
        /// </summary>
        public static void SetRts(int deviceHandle, RtsState rtsState, int pauseLength)
        {
            LogService.Trace($"Setting RTS pin {rtsState}.");

            switch (rtsState)
            {
                // High calls FT_ClrRts and Low calls FT_SetRts. The mapping is reversed on purpose
                // because the RTS line is inverted at the pin; swapping the calls would invert the
                // pin level.
                case RtsState.High:
                    if (FT_ClrRts(deviceHandle) != ReturnCode.Ok)
                    {
                        throw new DeviceException(nameof(FT_ClrRts));
                    }
                    break;

                case RtsState.Low:
                    if (FT_SetRts(deviceHandle) != ReturnCode.Ok)
                    {
                        throw new DeviceException(nameof(FT_SetRts));
                    }
                    break;

                default:
                    throw new InvalidOperationException("Invalid RTS state.");
            }

            LogService.Trace($"Pausing for {pauseLength}ms for RTS pin change to register.");
            Thread.Sleep(pauseLength);
        }

        /// <summary>
        /// Write the specified bytes to the specified device.
        /// </summary>
        /// <param name="deviceHandle">The device, identified by its handle.</param>
        /// <param name="bytes">The bytes to write.</param>
        public static void WriteBytes(int deviceHandle, byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException(nameof(bytes));
            }
            LogService.Trace($"Attempting to write {bytes.Length} bytes to {deviceHandle}");

            // The indent only affects Debug output, and it is restored right after so nested
            // traces line up.
            Debug.IndentSize++;
            LogService.Trace($"Writing bytes: {FormatRawBytesForDisplay(bytes, 10)}");
            Debug.IndentSize--;

            // Other devices may be writing bytes to their devices at the same time. The call is thread safe, but
            // individual bytes could be interrupted (between calls), in which case numBytesWritten would never be
            // equal to bytes.Length. That's why we write them one at a time.
            for (int writeCount = 0; writeCount < bytes.Length; writeCount++)
            {
                int numBytesWritten;
                // Each call must report exactly one byte written; a short write throws instead of
                // retrying.
                if ((FT_Write_Bytes(deviceHandle, ref bytes[writeCount], 1, out numBytesWritten) != ReturnCode.Ok) ||
                    (numBytesWritten != 1))
                {
                    throw new DeviceException(nameof(FT_Write_Bytes));
                }
            }
        }

        /// <summary>
        /// Returns true if the specifed device currently has the specifed letter in its buffer. FALSE otherwise. This
        /// method removes the top element from the device's buffer.
        /// </summary>
        /// <param name="deviceHandle">The device, identified by its handle.</param>
        /// <param name="letter">The letter to pop and verify.</param>
        /// <returns>True if the letter is in the buffer, false otherwise.</returns>
        public static bool TryReadLetter(int deviceHandle, char letter)
        {
            // Length of 1 means the letter is there because acknowledgements (e.g.'a') are sent back as one char.
            byte[] response = ReadBytes(deviceHandle, 1);
            // A null response means the read failed or timed out, and counts as no match; the byte
            // is consumed either way.
            return response != null && Encoding.ASCII.GetChars(response)[0] == letter;
        }

        /// <summary>
        /// Returns true if the acknowledgement has been received. False otherwise. This method removes the top
        /// element from the device's buffer.
        /// </summary>
        /// <param name="deviceHandle">The device, identified by its handle.</param>
        /// <returns>True if an acknowledgement was in the buffer, false otherwise.</returns>
        public static bool TestForAcknowledgement(int deviceHandle)
        {
            byte[] response = ReadBytes(deviceHandle, 1);
            // Only the single byte Ack (0x06) counts as an acknowledgement; any other byte is
            // consumed and lost.
            return response != null && response[0] == Ack;
        }

        /// <summary>
        /// Read the specifed number of bytes from the specified device.
        /// </summary>
        /// <param name="deviceHandle">The handle of the device.</param>
        /// <param name="size">The number of bytes to read.</param>
        /// <returns>The byte array or null if the bytes could not be read.</returns>
        public static byte[] ReadBytes(int deviceHandle, int size)
        {
            // A zero or negative size would make buffer[0] invalid for the by-ref read, so it is
            // rejected up front.
            if (size <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(size));
            }
            LogService.Trace($"Attempting to read {size} bytes from {deviceHandle}");

            Debug.IndentSize++;
            var buffer = new byte[size];
            int numBytesRead;
            ReturnCode status = FT_Read_Bytes(deviceHandle, ref buffer[0], size, out numBytesRead);

            LogService.Trace($"Read {numBytesRead} bytes from {deviceHandle}");

            // A short read within the timeout is treated the same as a failure. The partial bytes
            // are discarded and the caller gets null.
            if (status != ReturnCode.Ok || numBytesRead != size)
            {
                buffer = null;
            }

            LogService.Trace("Bytes read: " + FormatRawBytesForDisplay(buffer, 10));
            Debug.IndentSize--;

            return buffer;
        }

        /// <summary>
        /// Open or re-open the device with then specified serial no.
        /// </summary>
        /// <param name="serialNo">The serial no.</param>
        /// <param name="readTimeout">The device's read timeout.</param>
        /// <param name="writeTimeout">The device's write timeout.</param>
        /// <returns>Handle to the newly open device.</returns>
        public static int OpenDeviceBySerialNo(string serialNo, int readTimeout, int writeTimeout)
        {
            int newDeviceHandle;

            // Failing to open throws ApplicationException instead of DeviceException, unlike the
            // steps that follow.
            ReturnCode status = FT_OpenEx(serialNo, OpenOption.OpenBySerialNo, out newDeviceHandle);
            if (status != ReturnCode.Ok)
            {
                throw new ApplicationException(
                    $"Failed to open device from serial no {serialNo}. Error code: {status}");
            }

            // A step that fails after the open closes the new handle, so the device can be opened
            // again.
            try
            {
                // Reset and purge run before configuration so stale bytes from an earlier session are
                // not read as replies.
                status = FT_ResetDevice(newDeviceHandle);
                if (status != ReturnCode.Ok)
                {
                    throw new DeviceException(nameof(FT_ResetDevice));
                }

                PurgeBuffers(newDeviceHandle);

                status = FT_SetBaudRate(newDeviceHandle, BaudRate.Rate115200);
                if (status != ReturnCode.Ok)
                {
                    throw new DeviceException(nameof(FT_SetBaudRate));
                }
                // The line is set to 8 data bits, 1 stop bit and no parity at 115200 baud; the device
                // must use the same settings.
                status = FT_SetDataCharacteristics(newDeviceHandle, FtDataBits8, (byte)FtStopBits1, (byte)FtParityNone);
                if (status != ReturnCode.Ok)
                {
                    throw new DeviceException(nameof(FT_SetDataCharacteristics));
                }
                // Both timeouts are passed to the driver as given and bound how long ReadBytes and
                // WriteBytes can block.
                status = FT_SetTimeouts(newDeviceHandle, readTimeout, writeTimeout);
                if (status != ReturnCode.Ok)
                {
                    throw new DeviceException(nameof(FT_SetTimeouts));
                }
            }
            catch
            {
                FT_Close(newDeviceHandle);
                throw;
            }

            // The caller owns this handle and must pass it to Close.
            return newDeviceHandle;
        }

        /// <summary>
        /// Purge both the TX and RX buffers of the the deviceon the specified handle.
        /// </summary>
        /// <param name="deviceHandle">The device's handle.</param>
        public static void PurgeBuffers(int deviceHandle)
        {
            if (FT_Purge(deviceHandle, PurgeOption.Rx | PurgeOption.Tx) != ReturnCode.Ok)
            {
                throw new DeviceException(nameof(FT_Purge));
            }

            LogService.Trace("Buffers purged");
        }

        /// <summary>
        /// Enable or disable flow control on the current device.
        /// </summary>
        /// <param name="deviceHandle">The device handle.</param>
        /// <param name="flowControl">True to enable flow control, false otherwise.</param>
        public static void SetFlowControl(int deviceHandle, bool flowControl)
        {
            ReturnCode status;

            if (flowControl) // Enable flow control
            {
                // XOn (XOn and XOff are passed in as the 3rd and 4th args) are the values the device waits to receive 
                // in order to resume sending data in XON/XOFF mode. XOff is the value the device waits for in order to 
                // stop sending data in XON/XOFF mode.
                status = FT_SetFlowControl(deviceHandle, FtFlowXonXoff, XOn, XOff);
            }
            else // Disable flow control XON/XOFF control
            {
                // Pass 0, 0, 0, to the FT_SetFlowControl.
                status = FT_SetFlowControl(deviceHandle, FtFlowNone, 0, 0);
            }

            if (status != ReturnCode.Ok)
            {
                throw new DeviceException(nameof(FT_SetFlowControl));
            }
        }

        /// <summary>
        /// Close the device on the specified handle.
        /// </summary>
        /// <param name="deviceHandle">The device's handle.</param>
        public static void Close(int deviceHandle)
        {
            // The return code is ignored, so closing a handle that is already closed or invalid
            // does not throw.
            FT_Close(deviceHandle);
            LogService.Trace($"Closed {deviceHandle}.");
        }

        /// <summary>
        /// Get the number of bytes in the device's RX and TX queues.
        /// </summary>
        /// <param name="deviceHandle">The device's handle.</param>
        /// <returns>Device status.</returns>
        public static DeviceStatus GetStatus(int deviceHandle)
        {
            uint numBytesInRxQueue;
            uint numBytesInTxQueue;
            uint eventDWord;
            if (FT_GetStatus(deviceHandle, out numBytesInRxQueue, out numBytesInTxQueue, out eventDWord) !=
                ReturnCode.Ok)
            {
                throw new DeviceException(nameof(FT_GetStatus));
            }

            // The unsigned counts are cast to int, so a count above int.MaxValue would come out
            // negative.
            return new DeviceStatus((int)numBytesInRxQueue, (int)numBytesInTxQueue);
        }
        
        /// <summary>
        /// Get the device PID. This is not really used now since we can now uniquely identify devices by their description.
        /// However, this is a great test mechanism to test whether the device is susceptible to FTDI driver bug.
        /// </summary>
        public static int GetPid(int index)
        {
            // -1 marks "never opened" so the finally block only closes a handle that FT_Open
            // returned.
            int deviceHandle = -1;

            try
            {
                if (FT_Open(index, out deviceHandle) != ReturnCode.Ok)
                {
                    throw new DeviceException(nameof(FT_Open));
                }

                int deviceType;
                int deviceId;
                var serialNo = new StringBuilder(16);
                var description = new StringBuilder(64);
                // The return code is not checked. The driver writes the serial no and description
                // into the buffers.
                FT_GetDeviceInfo(deviceHandle, out deviceType, out deviceId, serialNo, description, IntPtr.Zero);

                LogService.Trace($"Device serial No: {serialNo}");
                LogService.Info($"Device serial No: {serialNo}");

                LogService.Trace($"Device description: {description}");
                LogService.Info($"Device description: {description}");
            }
            finally
            {
                if (deviceHandle != -1)
                {
                    FT_Close(deviceHandle);
                }
            }

            // Always returns 0; the method's only effect is the logging.
            return 0;
        }

        /// <summary>
        /// Format the specified buffer for display.
        /// </summary>
        /// <param name="bytes">The bytes to format.</param>
        /// <param name="maxBytesToDisplay">The maximum number of bytes to display for the buffer.</param>
        /// <returns>The formatted string.</returns>
        private static string FormatRawBytesForDisplay(byte[] bytes, int maxBytesToDisplay)
        {
            string displayString;

            if (bytes != null)
            {
                // Because some buffers are quite large, truncate them to fit the screen nicely.
                int bytesToActuallyDisplay = (bytes.Length > maxBytesToDisplay) ? maxBytesToDisplay : bytes.Length;

                var displayText = new string[bytesToActuallyDisplay];
                for (var count = 0; count < bytesToActuallyDisplay; count++)
                {
                    var textChar = Encoding.ASCII.GetString(bytes, count, 1)[0];
                    // Replace control characters with ? for display purposes.
                    var displayChar = char.IsLetterOrDigit(textChar) ? textChar : '?';
                    // Each byte is shown as a character followed by its decimal value, e.g. "A
                    // (65)", or "? (6)" for an ACK.
                    displayText[count] = $"{displayChar} ({bytes[count]})";
                }

                displayString = string.Join(" ", displayText);
            }
            else
            {
                displayString = "NULL";
            }

            return displayString;
        }
    }
}
