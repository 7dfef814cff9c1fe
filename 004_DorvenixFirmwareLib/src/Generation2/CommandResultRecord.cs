/*
 * Holds the one-byte result code a device sends back after commands such as trackpoint erase,
 * trackpoint upload or user-information write.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class CommandResultRecord : FixedLengthRecordWithHeader
    {
        #region Private members.
        private const int BODY_LENGTH_IN_BYTES = 1;
        private byte resultCode;
        #endregion

        #region Public methods.
        public CommandResultRecord()
            : base(RecordHeader.CommandResult, BODY_LENGTH_IN_BYTES)
        {
        }
        #endregion

        #region Protected methods.
        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            throw new NotImplementedException();
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            // Reads the whole one-byte body; no code values are interpreted here, so their meaning
            // is left to the caller.
            this.resultCode = reader.ReadByte();
        }
        #endregion

        #region Public members.
        public byte ResultCode
        {
            get { return this.resultCode; }
            set { this.resultCode = value; }
        }
        #endregion
    }
}
