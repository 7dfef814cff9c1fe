/*
 * Holds the device's reply to a trackpoint count query: a 4-byte body read as one signed 32-bit
 * count.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointCountQueryRecord : FixedLengthRecordWithHeader
    {
        #region Private members.
        private const int BODY_LENGTH_IN_BYTES = sizeof(int);
        private int numTrackpoints;
        #endregion

        #region Public methods.
        public TrackpointCountQueryRecord()
            : base(RecordHeader.TrackpointCountQuery, BODY_LENGTH_IN_BYTES)
        {
        }
        #endregion

        #region Protected methods.
        protected override void DoReadRecordBody(FtdiReader reader)
        {
            // The whole body is this one integer, matching BODY_LENGTH_IN_BYTES of sizeof(int).
            this.numTrackpoints = reader.ReadInt32();
        }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Public members.
        public int NumTrackpoints
        {
            get { return this.numTrackpoints; }
            set { this.numTrackpoints = value; }
        }
        #endregion
    }
}
