/*
 * Header read before legacy trackpoints: a version byte and a 4-byte trackpoint count, matching
 * the body length 5. It is only read; writing throws NotSupportedException.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class TrackpointsHeaderRecord : FixedLengthRecordWithHeader
    {
        public TrackpointsHeaderRecord() : base(RecordHeader.Trackpoint, 5) { }

        public byte VersionNo { get; set; }

        public int NumTrackpoints { get; private set; }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            throw new NotSupportedException();
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            VersionNo = reader.ReadByte();
            NumTrackpoints = reader.ReadInt32();
        }
    }
}
