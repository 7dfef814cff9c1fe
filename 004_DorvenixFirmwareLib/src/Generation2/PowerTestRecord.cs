/*
 * Holds the one-byte body of a power test reply, exposed unchanged as Power without interpreting
 * its value.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    internal class PowerTestRecord : FixedLengthRecordWithHeader
    {
        public PowerTestRecord() :
            base(RecordHeader.PowerTest, sizeof(byte))
        {
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            throw new NotSupportedException();
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            this.Power = reader.ReadByte();
        }

        public byte Power { get; set; }
    }
}
