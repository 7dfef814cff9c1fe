/*
 * Carries an EEPROM image as a fixed 0x400-byte (1024-byte) body, which is read as one block into
 * EepromBytes.
 */
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class EepromRecord : FixedLengthRecordWithHeader
    {
        private const int BodyLengthInBytes = 0x400;

        public EepromRecord() :
            base(RecordHeader.Eeprom, BodyLengthInBytes)
        {
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            this.EepromBytes = reader.ReadBytes(BodyLengthInBytes);
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            // The array is written as it is held, so its length should equal the 1024-byte body.
            writer.Write(this.EepromBytes);
        }

        public byte[] EepromBytes { get; set; }
    }
}
