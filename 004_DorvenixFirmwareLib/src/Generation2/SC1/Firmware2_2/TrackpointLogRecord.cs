/*
 * Describes one stored log for firmware above 2.0 up to 2.2: its index, how many trackpoints it
 * holds, and its start and end timestamps. Unlike the 2.0 layout, it carries a record header and
 * names the log by index instead of addresses. That index is the value
 * ReadTrackpointsCommandParameters.LogIndex sends.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2
{
    /// <summary>
    /// Represents a trackpoint log held by the data logger.
    /// </summary>
    public class TrackpointLogRecord : FixedLengthRecordWithHeader
    {
        /// <summary>
        /// 19 is 1 for the index, 4 for the count and 7 for each legacy timestamp; read and write
        /// must keep this order.
        /// </summary>
        private const int BODY_LENGTH_IN_BYTES = 19;
        private byte logIndex;
        private int numTrackpointInLog;
        private DateTime logStartTimestamp;
        private DateTime logEndTimestamp;
        
        public TrackpointLogRecord() : base(RecordHeader.TrackpointLogs, BODY_LENGTH_IN_BYTES)
        {
            
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            logIndex = reader.ReadByte();
            numTrackpointInLog = reader.ReadInt32();
            logStartTimestamp = reader.ReadLegacyDateTime();
            logEndTimestamp = reader.ReadLegacyDateTime();
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            writer.Write(logIndex);
            writer.Write(numTrackpointInLog);
            writer.WriteLegacyDateTime(logStartTimestamp);
            writer.WriteLegacyDateTime(logEndTimestamp);
        }

        public byte LogIndex
        {
            get { return logIndex; }
            set { logIndex = value; }
        }
        
        public int NumTrackpointInLog
        {
            get { return numTrackpointInLog; }
            set { numTrackpointInLog = value; }
        }
        
        public DateTime LogStartTimestamp
        {
            get { return logStartTimestamp; }
            set { logStartTimestamp = value; }
        }
        
        public DateTime LogEndTimestamp
        {
            get { return logEndTimestamp; }
            set { logEndTimestamp = value; }
        }
    }
}
