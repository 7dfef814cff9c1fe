namespace Dorvenix.FtdiLib
{
    using System;
    using System.Text;

    /// <summary>
    /// Reads device values in order and keeps a running byte Position.
    /// </summary>
    public class FtdiReader
    {
        /// <summary>
        /// The legacy date is 3 date bytes plus a 4-byte PIC float for hours, so it also totals 7
        /// bytes.
        /// </summary>
        private const int NumBytesInPicFloat = 4;
        private const int NumBytesInPicDatetime = 7;
        private const int NumBytesInLegacyPicDatetime = 7;

        #region Ctors

        public FtdiReader(int deviceHandle)
        {
            DeviceHandle = deviceHandle;
        }

        #endregion Ctors

        #region Properties

        public int DeviceHandle { get; }
        public long Position { get; private set; }

        #endregion Properties

        #region Low-Level Byte Read Functions

        protected byte[] DoRead(int size)
        {
            byte[] bytes = Device.ReadBytes(DeviceHandle, size);
            // Position advances even when the read fails and returns null.
            Position += size;
            return bytes;
        }

        public float ReadSingle()
        {
            byte[] bytes = DoRead(NumBytesInPicFloat);
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return ConvertPicFloatToFloat(bytes, 0);
        }

        public DateTime ReadDateTime()
        {
            byte[] bytes = DoRead(NumBytesInPicDatetime);
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return ConvertPicDatetimeToDatetime(bytes, 0);
        }

        public DateTime ReadLegacyDateTime()
        {
            byte[] bytes = DoRead(NumBytesInLegacyPicDatetime);
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return ConvertLegacyPicDatetimeToDatetime(bytes, 0);
        }

        public char? ReadChar()
        {
            byte[] bytes = DoRead(sizeof(byte));

            char? result = null;
            if ((bytes != null) && (bytes.Length == sizeof(byte)))
            {
                result = Encoding.ASCII.GetChars(bytes)[0];
            }
            return result;
        }

        public string ReadString(int stringLength)
        {
            // Every PIC string is sent as UTF32 with Length * 4 Bytes
            int size = stringLength * sizeof(uint);
            byte[] bytes = DoRead(size);
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            // Trim removes padding spaces and control characters such as trailing nulls.
            return Encoding.UTF32.GetString(bytes).Trim();
        }

        public int ReadInt32()
        {
            byte[] bytes = DoRead(sizeof(int));
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return BitConverter.ToInt32(bytes, 0);
        }

        public short ReadInt16()
        {
            byte[] bytes = DoRead(sizeof(short));
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return BitConverter.ToInt16(bytes, 0);
        }

        public bool ReadBoolean()
        {
            byte[] bytes = DoRead(sizeof(bool));
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            // Only a value of exactly 1 is true; 2 to 255 read as false.
            return bytes[0] == 1;
        }

        public sbyte ReadSByte()
        {
            byte[] bytes = DoRead(sizeof(sbyte));
            if (bytes == null)
            {
                throw new FtdiReadException();
            }

            // PIC has 0-255 range, subtract by 128 to shift
            return Convert.ToSByte(bytes[0] - 128); 
        }

        public byte[] ReadBytes(int size)
        {
            byte[] bytes = DoRead(size);
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return bytes;
        }

        public byte ReadByte()
        {
            byte[] bytes = DoRead(sizeof(byte));
            if (bytes == null)
            {
                throw new FtdiReadException();
            }
            return bytes[0];
        }

        #endregion Low-Level Byte Read Functions

        #region PIC Data Type Conversions

        /// <summary>
        /// Convert a Pic Float to a PC float. Use this to decode all Pic Floats from the device.
        /// </summary>
        /// <param name="bytes">A byte array containing 24 bit pic mchp float plus 8 bits of exponent.</param>
        /// <param name="startIndex">The index of the beginning on the PIC float in the specified byte array.</param>
        /// <returns>PC float value.</returns>
        private static float ConvertPicFloatToFloat(byte[] bytes, int startIndex)
        {
            // The bounds check uses startIndex, but the date converters below read from index 0
            // whatever startIndex is.
            if (bytes.Length - startIndex < NumBytesInPicFloat)
            {
                throw new IndexOutOfRangeException("Not enough room in the bytes to store a PIC Float.");
            }

            // This algorithm was obtained from http://www.microchip.com/stellent/idcplg?IdcService=SS_GET_PAGE&nodeId=1824&appnote=en010115 
            // by simply converting the provided C function as is.

            // Get the sign bit of the Mantissa.
            var mbb = (byte)(bytes[startIndex + 1] & 0x80);

            byte[] temp = new byte[4];

            // Mask out everything but the exponent bits.
            temp[3] = (byte)(mbb + ((bytes[startIndex] & 0xFE) >> 1));

            // Add the 8th bit of the mantissa
            temp[2] = (byte)(((bytes[startIndex] & 0x01) << 7) + (bytes[startIndex + 1] & 0x7F));

            temp[1] = bytes[startIndex + 2];
            temp[0] = bytes[startIndex + 3];

            // BitConverter reads the value little-endian, which matches the byte order built in
            // temp.
            return BitConverter.ToSingle(temp, 0);
        }

        private static DateTime ConvertPicDatetimeToDatetime(byte[] bytes, int startIndex)
        {
            if (bytes.Length - startIndex < NumBytesInPicDatetime)
            {
                throw new IndexOutOfRangeException("Not enough room in the bytes to store a PIC Datetime.");
            }

            var year = (int)bytes[0] + 2000;
            var month = (int)bytes[1];
            var day = (int)bytes[2];
            var hour = (int)bytes[3];
            var minute = (int)bytes[4];
            var second = (int)bytes[5];
            var millisecond = (int)bytes[6];

            try
            {
                // The last byte counts hundredths of a second, so 12 becomes 120 ms.
                return new DateTime(year, month, day, hour, minute, second, millisecond * 10, DateTimeKind.Utc);
            }
            catch (Exception)
            {
                // An impossible date, such as month 0 or an hour of 25, becomes DateTime.MinValue
                // instead of throwing.
                return DateTime.MinValue;
            }
        }

        private static DateTime ConvertLegacyPicDatetimeToDatetime(byte[] bytes, int startIndex)
        {
            if (bytes.Length - startIndex < NumBytesInLegacyPicDatetime)
            {
                throw new IndexOutOfRangeException("Not enough room in the bytes to store a PIC Datetime.");
            }

            var year = bytes[0] + 2000;
            var month = bytes[1];
            var day = bytes[2];
            // Hours are fractional, so 13.5 means 13:30.
            var time = ConvertPicFloatToFloat(bytes, 3);

            return CreateDateTime(year, month, day, time);
        }

        /// <summary>
        /// Create a DateTime from raw DateTime data. This routine handles some rounding issues that were causing 
        /// problems in the PAL. The reference clocks in the PIC MCU and PC workstation do not always assign the correct
        /// milliseconds to the correct second. Values of 250, 500, and 750 milliseconds are rare, but they do occur. 
        /// These are rounded up since the decision had already been made in the PIC to log on a specific quarter 
        /// second, and no additional information is available at the PC app level to get the correct value. The most 
        /// common values are 1, 2, and 3 milliseconds. These are automatically rounded down.
        /// Reference FB6285.
        /// </summary>
        /// <param name="year">4-digit year.</param>
        /// <param name="month">Month in range of 1 to 12.</param>
        /// <param name="day">Day in range of 1 to 31.</param>
        /// <param name="hours">Value with decimal for fractional hours.</param>
        /// <returns>DateTime containing the result.</returns>
        private static DateTime CreateDateTime(int year, int month, int day, float hours)
        {
            // This constructor throws on an invalid year, month or day; only the final build is
            // guarded.
            var startDate = new DateTime(year, month, day);
            var endDate = startDate.AddHours(hours);

            int milliseconds;

            // The milliseconds snap to the nearest quarter second: 130 becomes 250, 880 becomes 0
            // with the second carried forward.
            if (endDate.Millisecond < 125)
            {
                milliseconds = 0;
            }
            else if (endDate.Millisecond < 375)
            {
                milliseconds = 250;
            }
            else if (endDate.Millisecond < 625)
            {
                milliseconds = 500;
            }
            else if (endDate.Millisecond < 875)
            {
                milliseconds = 750;
            }
            else
            {
                milliseconds = 0;
                endDate = endDate.AddSeconds(1);
            }

            try
            {
                // The value is rebuilt as UTC, dropping any sub-millisecond part of the rounded
                // time.
                startDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, milliseconds, DateTimeKind.Utc);
            }
            catch (Exception)
            {
                startDate = DateTime.MinValue;
            }

            return startDate;
        }

        #endregion PIC Data Type Conversions
    }
}
