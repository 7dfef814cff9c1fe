/*
 * One trackpoint from firmware above 2.0 up to 2.2: a legacy timestamp followed by four floats, 7
 * + 16 = 23 bytes of body. It can only be read. Speed is rounded to three decimals and heading to
 * two on the way in, so a raw speed of 12.34567 is kept as 12.346.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2
{
    public class TrackpointRecord : FixedLengthRecordWithHeader
    {
        public TrackpointRecord() : base(RecordHeader.Trackpoint, 23) {}

        public DateTime Timestamp { get; private set; }
        
        public float Latitude { get; private set; }
        
        public float Longitude { get; private set; }
        
        public float Speed { get; private set; }
        
        public float Heading { get; private set; }
        
        protected override void DoReadRecordBody(FtdiReader reader)
        {
            Timestamp = reader.ReadLegacyDateTime();
            Latitude = reader.ReadSingle();
            Longitude = reader.ReadSingle();
            Speed = Convert.ToSingle(Math.Round(reader.ReadSingle(),3));
            Heading = Convert.ToSingle(Math.Round(reader.ReadSingle(),2));
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            throw new NotSupportedException();
        }
    }
}
