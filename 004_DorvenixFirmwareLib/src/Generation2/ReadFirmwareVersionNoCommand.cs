/*
 * Queries the firmware version and returns the decoded FirmwareVersionNoRecord. The class is
 * internal, so only this library creates it. Both timeouts are 200, well above the minimum of 10
 * that CommandWithEcho enforces.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    internal class ReadFirmwareVersionNoCommand : CommandWithEcho
    {
        #region Private constants.
        private const bool ReportsProgressParam = false;
        private const bool IsPowerRequiredToExecuteParam = true;
        /// <summary>
        /// On the record path this value is used both when sending the signal and when sending the
        /// parameters.
        /// </summary>
        private const int PreExecuteTimeoutParam = 200;
        private const int PostExecuteTimeoutParam = 200;
        #endregion

        #region Internal constructor.
        internal ReadFirmwareVersionNoCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.ReadFirmwareVersionNo,
            CommandExecuteType.ExecuteRecord, ReportsProgressParam, IsPowerRequiredToExecuteParam,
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
            return this.Connection.ReadRecord<FirmwareVersionNoRecord>();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
