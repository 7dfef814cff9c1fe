/*
 * Holds the device's user information as a variable-length block. When writing, the length field
 * in the header is the size of UserInformationBytes. When reading, the received size decides how
 * many bytes are taken.
 */
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class UserInformationRecord : VariableLengthRecord
    {
        #region Public methods.
        public UserInformationRecord() :
            base(RecordHeader.UserInformation)
        {
        }
        #endregion

        #region Protected methods.
        public override int VariableLength
        {
            // Null counts as zero, so an empty record has Length 6 (5-byte header plus 1-byte
            // trailer); 10 bytes give a Length of 16.
            get { return (null == UserInformationBytes) ? 0 : UserInformationBytes.Length; }
        }
        #endregion

        #region Public members.
        /// <summary>
        /// Gets or sets the user information bytes.
        /// </summary>
        /// <value>The user information bytes.</value>
        public byte[] UserInformationBytes { get; set; }
        #endregion

        protected override void DoReadRecordBody(FtdiReader reader, int size)
        {
            this.UserInformationBytes = reader.ReadBytes(size);
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            var cw = new FtdiChunkWriter(writer, 256, 5);
            cw.Write(this.UserInformationBytes);
        }
    }
}
