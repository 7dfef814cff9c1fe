using System.IO;
using System.Linq;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib
{
    /// <summary>
    /// Base for records framed as a header character, a 4-byte body length, the body and a zero
    /// terminator byte.
    /// </summary>
    public abstract class VariableLengthRecord : Record
    {
#region Private constants.
        private const byte RecordTerminationByte = 0x00;
        /// <summary>
        /// One header character byte plus the 4-byte body length, so every record carries 5 bytes
        /// of framing before the body.
        /// </summary>
        private const int HeaderSizeInBytes = sizeof(byte) + sizeof(int);
        /// <summary>
        /// The trailer is the single termination byte.
        /// </summary>
        private const int TrailerSizeInBytes = sizeof(byte);
#endregion

#region Protected constructors.
        /// <summary>
        /// ========================================================================
        /// Initializes a new instance of the <see cref="VariableLengthRecord"/> 
        /// class.
        /// </summary>
        /// <param name="headerCharacter">The record's header character.</param>
        /// ========================================================================
        protected VariableLengthRecord(char headerCharacter)
        {
            this.HeaderCharacter = headerCharacter;
        }
#endregion

#region Protected members.
        /// <summary>
        /// ========================================================================
        /// Gets the record header character.
        /// </summary>
        /// <value>
        /// The record header character.
        /// </value>
        /// ========================================================================
        public char HeaderCharacter { get; }

        /// <summary>
        /// ========================================================================
        /// Gets the record length in bytes.
        /// </summary>
        /// <value>
        /// The record length in bytes.
        /// </value>
        /// ========================================================================
        public override int Length
        {
            // For example, a 10-byte body gives 5 + 10 + 1 = 16 bytes on the wire.
            get { return HeaderSizeInBytes + VariableLength + TrailerSizeInBytes; }
        }

        /// <summary>
        /// ========================================================================
        /// Gets the body length in bytes.
        /// </summary>
        /// <value>
        /// The body length in bytes.
        /// </value>
        /// ========================================================================
        public abstract int VariableLength { get; }

        /// <summary>
        /// ========================================================================
        /// Gets the record's header length in bytes.
        /// </summary>
        /// <value>
        /// The record's header length in bytes.
        /// </value>
        /// ========================================================================
        public int HeaderLength { get { return HeaderSizeInBytes; } }

        /// <summary>
        /// ========================================================================
        /// Performs the actual reading of the record from the specified device.
        /// </summary>
        /// <param name="reader">The reader to read the record from.</param>
        /// ========================================================================
        protected override void DoReadRecord(FtdiReader reader)
        {
            // Steps run in wire order: header, length, body, trailer. Reordering them would
            // misread every later byte.
            ReadRecordHeader(reader);
            int size = reader.ReadInt32();
            // A length of zero or less means no body, so the body reader is skipped and the next
            // byte must be the trailer.
            if (size > 0)
            {
                DoReadRecordBody(reader, size);
            }
            ReadRecordTrailer(reader);
        }

        /// <summary>
        /// ========================================================================
        /// Performs the actual writing of the record to the specified device.
        /// </summary>
        /// <param name="writer">The writer to write the record to.</param>
        /// ========================================================================
        protected override void DoWriteRecord(FtdiWriter writer)
        {
            // The length written in the header comes from VariableLength, so the body writer must
            // emit exactly that many bytes.
            WriteRecordHeader(writer);
            DoWriteRecordBody(writer);
            WriteRecordTrailer(writer);
        }

        protected abstract void DoWriteRecordBody(FtdiWriter writer);

        /// <summary>
        /// variableLength is the size just read from the header and is always greater than zero
        /// here.
        /// </summary>
        protected abstract void DoReadRecordBody(FtdiReader reader, int variableLength);
#endregion

#region Private members.
        private void ReadRecordHeader(FtdiReader reader)
        {
            char? headerCharacter = reader.ReadChar();
            // A missing or different character means the stream is not at this record type, so
            // reading stops with an exception.
            if (headerCharacter != HeaderCharacter)
            {
                throw new InvalidRecordHeaderException(this.GetType(), HeaderCharacter, headerCharacter);
            }
        }

        private void ReadRecordTrailer(FtdiReader reader)
        {
            // Any byte other than zero means the body length did not match what was actually sent.
            if (reader.ReadByte() != RecordTerminationByte)
            {
                throw new InvalidDataException(string.Format(
                    "Missing record termination byte for {0}.", this.GetType().Name));
            }
        }

        private void WriteRecordHeader(FtdiWriter bw)
        {
            bw.Write(HeaderCharacter);
            // Written as a 4-byte int, matching the ReadInt32 used when reading.
            bw.Write(VariableLength);
        }

        private static void WriteRecordTrailer(FtdiWriter writer)
        {
            writer.Write(RecordTerminationByte);
        }
#endregion
    }
}
