using System;
using System.Text;

namespace Dorvenix.FtdiLib
{
    /// <summary>
    /// Used for writing and storing device-specific bits in a package being sent to a Dorvenix SmartPuck M-series
    /// GPS speed meter via FTDI USB serial communication. Because each device has a different internal struct
    /// representation, the interface doesn't define a standard Write<T> function. Each GpsWriterBase<TDevice>
    /// subclass should use this object to write the correct format to the device based on device type.
    /// </summary>
    public class FtdiWriter
    {
        /// <summary>
        /// Gets the device this writer writes to.
        /// </summary>
        /// <value>The device.</value>
        public int DeviceHandle { get; private set; }

        /// <summary>
        /// Gets the number of bytes written so far.
        /// </summary>
        /// <value>The position.</value>
        public long Position { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtdiWriter"/> class.
        /// </summary>
        /// <param name="deviceHandle">Device handle.</param>
        public FtdiWriter(int deviceHandle)
        {
            // Zero or negative handles are rejected here, so DoWrite never gets one.
            if (deviceHandle <= 0)
            {
                throw new ArgumentOutOfRangeException("deviceHandle");
            }

            DeviceHandle = deviceHandle;
        }

        /// <summary>
        /// Writes the value as a PIC-compliant DateTime byte array.
        /// </summary>
        /// <param name="value">Value.</param>
        public void WriteDateTime(DateTime value)
        {
            byte[] bytes = GetPicDateTimeBytes(value);
            DoWrite(bytes);
        }

        /// <summary>
        /// WriteLegacyDateTime writes the date and time (as a data-time byte array) to the device in a
        /// way compatible with how ProStart handles the internal binary representation of a DateTime.
        /// 
        /// The time of day is written as a floating point number of hours, the way ProStart writes it out.
        /// 
        /// </summary>
        /// <param name="value">Value.</param>
        public void WriteLegacyDateTime(DateTime value)
        {
            byte[] bytes = GetLegacyPicDateTimeBytes(value);
            DoWrite(bytes);
        }

        /// <summary>
        /// Writes the value as a PIC-compliant float byte array.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(float value)
        {
            byte[] bytes = GetPicFloatBytes(value);
            DoWrite(bytes);
        }

        /// <summary>
        /// Writes a string to the device as UTF-32, padded with spaces or cut to the given length.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(string value, int length)
        {
            // UTF-32 uses 4 bytes per character, so the byte count is four times the length. A
            // longer string is cut, so the fields after it stay in place.
            DoWrite(Encoding.UTF32.GetBytes(value.PadRight(length).Substring(0, length)));
        }

        /// <summary>
        /// Writes the value as a ASCII encoded single char.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(char value)
        {
            // A non-ASCII char is encoded as '?' by Encoding.ASCII, so exactly one byte is always
            // written.
            DoWrite(Encoding.ASCII.GetBytes(value.ToString()));
        }

        /// <summary>
        /// Writes the value as an int.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(int value)
        {
            // BitConverter uses host byte order, unlike the reordered float layout; 4 bytes are
            // written.
            DoWrite(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// Writes the value as a short.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(short value)
        {
            // Two bytes in host byte order.
            DoWrite(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// Writes the value as a byte.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(byte value)
        {
            byte[] bytes = new byte[1];
            bytes [0] = value;
            DoWrite(bytes);
        }

        /// <summary>
        /// Writes the value as a bool.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(bool value)
        {
            byte[] bytes = new byte[1];
            // The device reads any bool as a single byte, 1 for true and 0 for false.
            bytes [0] = value ? (byte)1 : (byte)0;

            DoWrite(bytes);
        }

        /// <summary>
        /// Writes the value as an array of bytes.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(byte[] value)
        {
            DoWrite(value);
        }

        /// <summary>
        /// Writes a single sbyte.
        /// </summary>
        /// <param name="value">Value.</param>
        public void Write(sbyte value)
        {
            // Adding 128 "wraps" the negative values (-128..0) to positive values 0..127,
            // that the PIC can correctly interpret as sbytes when it deserializes them.
            byte b = (byte)(value + 128);
            byte[] bytes = new byte[1];
            bytes [0] = b;

            DoWrite(bytes);
        }
        #region Internal functions

        /// <summary>
        /// Does the write to the device and increments the byte counter.
        /// </summary>
        /// <param name="bytes">Bytes.</param>
        protected void DoWrite(byte[] bytes)
        {
            Device.WriteBytes(DeviceHandle, bytes);
            // Position counts only bytes handed to the device; if WriteBytes throws, it stays
            // unchanged.
            Position += bytes.Length;
        }

        /// <summary>
        /// Gets the pic date-time bytes.
        /// </summary>
        /// <returns>The pic date-time bytes.</returns>
        /// <param name="value">Value.</param>
        static byte[] GetPicDateTimeBytes(DateTime value)
        {
            byte[] bytes = new byte[7];
            // Year is stored as an offset from 2000 in one byte, so years 2000-2255 fit; outside
            // that the cast wraps (2300 gives 44) and earlier years wrap to large values.
            bytes [0] = (byte)(value.Year - 2000);
            bytes [1] = (byte)(value.Month);
            bytes [2] = (byte)(value.Day);
            bytes [3] = (byte)(value.Hour);
            bytes [4] = (byte)(value.Minute);
            bytes [5] = (byte)(value.Second);
            // Hundredths of a second: 999 ms becomes 99.9 and the cast truncates it to 99.
            bytes [6] = (byte)(value.Millisecond / 10.0);

            return bytes;
        }


        /// <summary>
        /// Gets the legacy pic date-time bytes. ProStart writes a floating point number (0.0-24.00) to
        /// indicate the time of day in hours:minutes:seconds. We're doing roughly the same thing here.
        /// </summary>
        /// <returns>The legacy pic date-time bytes.</returns>
        /// <param name="value">Value.</param>
        static byte[] GetLegacyPicDateTimeBytes(DateTime value)
        {
            // Seconds are counted but milliseconds are dropped; 13:30:36 gives 13 + 0.5 + 0.01 =
            // 13.51 hours.
            double hours = value.Hour + value.Minute / 60.0 + value.Second / 3600.0;
            byte[] floatBytes = GetPicFloatBytes((float)hours);

            byte[] bytes = new byte[7];
            bytes [0] = (byte)(value.Year - 2000);
            bytes [1] = (byte)(value.Month);
            bytes [2] = (byte)(value.Day);
            // The four float bytes replace the hour, minute, second and hundredths fields, so both
            // date layouts are 7 bytes long.
            bytes [3] = floatBytes [0];
            bytes [4] = floatBytes [1];
            bytes [5] = floatBytes [2];
            bytes [6] = floatBytes [3];

            return bytes;
        }

        /// <summary>
        /// Gets the pic float bytes.
        /// </summary>
        /// <returns>The pic float bytes.</returns>
        /// <param name="value">Value.</param>
        private static byte[] GetPicFloatBytes(float value)
        {
            // BitConverter yields IEEE 754 bytes in machine order; the shifts below read bytes[3]
            // as the sign and high exponent, which holds only on a little-endian host.
            byte[] bytes = BitConverter.GetBytes(value);
            //re-gen the sign bit to be at the first position
            byte signBit = Convert.ToByte(bytes [3] & 128);
            //strip the sign bits and extra the first 7 bits of the exponent
            byte msbByte = Convert.ToByte(((bytes [3] & 127) << 1) + ((bytes [2] & 128) >> 7));
            //reconstruct the first byte
            byte msbByte1 = Convert.ToByte(signBit + (bytes [2] & 127));
            // Output is exponent byte, then sign plus high mantissa bits, then middle and low
            // mantissa bytes. 1.0f (IEEE 3F 80 00 00) becomes 7F 00 00 00.
            return new byte[]{ msbByte, msbByte1, bytes [1], bytes [0] };
        }

        #endregion
    }
}
