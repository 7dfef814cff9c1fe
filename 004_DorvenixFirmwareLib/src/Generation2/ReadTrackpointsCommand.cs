/*
 * Downloads second-generation trackpoints as a stream. After the signal and parameters are sent,
 * it returns a TrackpointReader that reads 32-byte trackpoint records one by one. The reader path
 * does not wait for the device before returning.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class ReadTrackpointsCommand : CommandWithEcho
    {
        #region Private constants.
        private const bool ReportsProgressParam = false;
        private const bool IsPoweRequiredToExecuteParam = true;
        /// <summary>
        /// The signal and the parameters are each sent with this 1000 timeout; 5000 is stored as
        /// the post-execute value.
        /// </summary>
        private const int PreExecuteTimeoutParam = 1000;
        private const int PostExecuteTimeoutParam = 5000;
        #endregion

        #region Internal constructor.
        internal ReadTrackpointsCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.ReadTrackpoints, CommandExecuteType.ExecuteReader, 
			     IsPoweRequiredToExecuteParam, ReportsProgressParam, PreExecuteTimeoutParam,
			     PostExecuteTimeoutParam)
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
            throw new NotImplementedException();
        }

        protected override RecordReader DoGetRecordReader()
        {
            return new TrackpointReader(Connection);
        }
        #endregion
    }
}
