/*
 * Describes one stored log for firmware 2.0 or earlier as start and end addresses with their
 * timestamps, in a fixed 22-byte record without a header. The same layout is read from the log
 * list and written back as the legacy trackpoint read's parameter, so read and write must keep the
 * same order.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class TrackpointLogRecord : FixedLengthRecord
    {
        /// <summary>
        /// 22 is two 4-byte addresses plus two legacy timestamps, which makes each timestamp 7
        /// bytes; the 2.2 log and trackpoint records give the same width.
        /// </summary>
        private const int RECORD_SIZE_IN_BYTES = 22;
        private int startAddress;
        private DateTime logStartTimestamp;
        private int endAddress;
        private DateTime logEndTimestamp;

        public TrackpointLogRecord() : base(RECORD_SIZE_IN_BYTES)
        {
        }

        protected override void DoWriteRecord(FtdiWriter writer)
        {
            writer.Write(startAddress);
            writer.WriteLegacyDateTime(logStartTimestamp);
            writer.Write(endAddress);
            writer.WriteLegacyDateTime(logEndTimestamp);
        }

        protected override void DoReadRecord(FtdiReader reader)
        {
            startAddress = reader.ReadInt32();
            logStartTimestamp = reader.ReadLegacyDateTime();
            endAddress = reader.ReadInt32();
            logEndTimestamp = reader.ReadLegacyDateTime();
        }

        public int StartAddress
        {
            get { return startAddress; }
            set { startAddress = value; }
        }
        public DateTime LogStartTimestamp
        {
            get { return logStartTimestamp; }
            set { logStartTimestamp = value; }
        }
        public int EndAddress
        {
            get { return endAddress; }
            set { endAddress = value; }
        }
        public DateTime LogEndTimestamp
        {
            get { return logEndTimestamp; }
            set { logEndTimestamp = value; }
        }
    }
}
