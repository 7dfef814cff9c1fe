/*
 * Decodes the device's reply to a firmware version query: a major and a minor version byte
 * followed by a 16-bit firmware option. These are read into properties for the caller to turn into
 * a version number and variant.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    internal class FirmwareVersionNoRecord : FixedLengthRecordWithHeader
    {
        #region Private members.
        /// <summary>
        /// 1 + 1 + 2 gives a 4-byte body, which matches the three reads in DoReadRecordBody.
        /// </summary>
        private const int BodyLengthInBytes = sizeof(byte) + sizeof(byte) + sizeof(short);
        #endregion

        #region Public methods.
        public FirmwareVersionNoRecord() :
            base(RecordHeader.FirmwareVersionNo, BodyLengthInBytes)
        {
        }
        #endregion

        #region Protected methods.
        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            throw new NotSupportedException();
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            this.MajorVersionNo = reader.ReadByte();
            this.MinorVersionNo = reader.ReadByte();
            // The 16-bit value is cast straight to FirmwareOption, so a value with no named member
            // is kept as a raw number rather than rejected.
            this.FirmwareOption = (FirmwareOption)reader.ReadInt16();
        }
        #endregion
        #region Public members.
        public byte MajorVersionNo { get; set;}
        public byte MinorVersionNo { get; set; }
        /// <summary>
        /// ========================================================================
        /// Gets or sets the firmware variant.
        /// </summary>
        /// <value>
        /// The firmware variant.
        /// </value>
        /// ========================================================================
        public FirmwareOption FirmwareOption { get; set; }
        #endregion
    }
}
