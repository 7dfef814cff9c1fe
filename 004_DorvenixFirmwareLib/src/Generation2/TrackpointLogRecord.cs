/*
 * Describes one trackpoint log on the device: its index, how many trackpoints it holds, and when
 * it starts and ends. It is read from and written to the wire in the same field order, so the read
 * and write methods must be changed together.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointLogRecord : FixedLengthRecordWithHeader
    {
        #region Private members.
        /// <summary>
        /// 19 bytes: after the 1-byte index and the 4-byte count, 14 bytes remain for the two
        /// timestamps.
        /// </summary>
        private const int BODY_LENGTH_IN_BYTES = 19;

        byte logIndex;
        int numTrackpointInLog;
        DateTime logStartTimestamp;
        DateTime logEndTimestamp;
        #endregion

        #region Public methods.
        public TrackpointLogRecord()
            : base(RecordHeader.TrackpointLogs, BODY_LENGTH_IN_BYTES)
        {
        }
        #endregion

        #region Protected methods.
        protected override void DoReadRecordBody(FtdiReader reader)
        {
            // The field order here is the wire order: index, count, start, end.
            this.logIndex = reader.ReadByte();
            this.numTrackpointInLog = reader.ReadInt32();
            this.logStartTimestamp = reader.ReadDateTime();
            this.logEndTimestamp = reader.ReadDateTime();
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            writer.Write(this.logIndex);
            writer.Write(this.numTrackpointInLog);
            writer.WriteDateTime(this.logStartTimestamp);
            writer.WriteDateTime(this.logEndTimestamp);
        }
        #endregion


        #region Public members.
        public byte LogIndex
        {
            get { return this.logIndex; }
            set { this.logIndex = value; }
        }

        public int NumTrackpointInLog
        {
            get { return this.numTrackpointInLog; }
            set { this.numTrackpointInLog = value; }
        }

        public DateTime LogStartTimestamp
        {
            get { return this.logStartTimestamp; }
            set { this.logStartTimestamp = value; }
        }

        public DateTime LogEndTimestamp
        {
            get { return this.logEndTimestamp; }
            set { this.logEndTimestamp = value; }
        }
        #endregion
    }
}
