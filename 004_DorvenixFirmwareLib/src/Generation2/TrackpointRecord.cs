/*
 * Encodes one second-generation trackpoint as a fixed 32-byte record with no header. The record
 * holds a UTC timestamp, four floats for position, speed and heading, and 9 padding bytes. Reading
 * rounds speed and heading, so a read followed by a write may not reproduce the original bytes.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointRecord : FixedLengthRecord
    {
        #region Private constants.
        private const int RecordLengthInBytes = 32;

        private const int EmptyBytesTrailLength = 9;
        #endregion
        #region Private members.
        private DateTime _timestamp;
        #endregion
        #region Public members.
        public TrackpointRecord() :
            base(RecordLengthInBytes)
        { }
        
        public DateTime Timestamp
        {
            get { return this._timestamp; }
            set
            {
                // This check also applies when reading, because DoReadRecord assigns through this
                // property; a decoded timestamp that is not UTC throws.
                if (value.Kind != DateTimeKind.Utc)
                {
                    throw new ArgumentException("Trackpoint record timestamps must be in UTC time.");
                }
                this._timestamp = value;
            }
        }

        public float Latitude
        {
            get;
            set;
        }

        public float Longitude
        {
            get;
            set;
        }

        public float Speed
        {
            get;
            set;
        }

        public float Heading
        {
            get;
            set;
        }
        #endregion

        protected override void DoReadRecord(FtdiReader reader)
        {
            this.Timestamp = reader.ReadDateTime();
            this.Latitude = reader.ReadSingle();
            this.Longitude = reader.ReadSingle();
            // Rounded to 3 decimals, so 12.34567 becomes 12.346, then converted back to float,
            // which stores the nearest float value.
            this.Speed = Convert.ToSingle(Math.Round(reader.ReadSingle(), 3));
            this.Heading = Convert.ToSingle(Math.Round(reader.ReadSingle(), 2));
            // The 9 trailing bytes are consumed and discarded so that the next record starts at
            // the right place.
            reader.ReadBytes(EmptyBytesTrailLength);
        }

        protected override void DoWriteRecord(FtdiWriter writer)
        {
            var blank = new byte[EmptyBytesTrailLength];
            writer.WriteDateTime(this._timestamp);
            writer.Write(this.Latitude);
            writer.Write(this.Longitude);
            writer.Write(this.Speed);
            writer.Write(this.Heading);
            writer.Write(blank);
        }
    }
}
