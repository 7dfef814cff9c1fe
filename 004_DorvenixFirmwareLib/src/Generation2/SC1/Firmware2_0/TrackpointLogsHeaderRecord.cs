/*
 * Header read before the legacy log list: a version byte and the number of logs. Both are single
 * bytes, so NumLogs is 0 to 255, and it sets how many records TrackpointLogReader reads.
 */
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class TrackpointLogsHeaderRecord : FixedLengthRecordWithHeader
    {
        public TrackpointLogsHeaderRecord() : base(RecordHeader.TrackpointLogs, 2) { }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            VersionNo = reader.ReadByte();
            NumLogs = reader.ReadByte();
        }
        
        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            writer.Write((byte)VersionNo);
            writer.Write((byte)NumLogs);
        }

        public int VersionNo { get; private set; }
        
        public int NumLogs { get; private set; }
    }
}
