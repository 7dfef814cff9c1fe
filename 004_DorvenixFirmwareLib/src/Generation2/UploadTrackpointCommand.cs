/*
 * Uploads a trackpoint and returns the device's CommandResultRecord. Sending the signal and the
 * parameters uses a 5000 timeout, and the device gets 2000 to write before the reply is read.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class UploadTrackpointCommand : CommandWithEcho
    {
        #region Private constants.
        private const bool ReportsProgressParam = false;
        private const bool IsPoweRequiredToExecuteParam = true;
        private const int PreExecuteTimeoutParam = 5000;
        private const int PostExecuteTimeoutParam = 2000;
        #endregion

        #region Internal constructor.
        internal UploadTrackpointCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.UploadTrackpoint,
            CommandExecuteType.ExecuteRecord, ReportsProgressParam, IsPoweRequiredToExecuteParam,
            PreExecuteTimeoutParam, PostExecuteTimeoutParam)
        {
        }
        #endregion

        #region Protected methods.
        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }

        protected override Record DoGetRecord()
        {
            // The one-byte result code is left to the caller to interpret.
            return this.Connection.ReadRecord<CommandResultRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
