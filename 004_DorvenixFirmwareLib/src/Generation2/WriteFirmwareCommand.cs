/*
 * Flashes new firmware without going through CommandWithEcho. With flow control on, it sends the
 * command character and calls StopIfNoResponse(500). It then streams the firmware through its
 * parameters while relaying their progress, and finally blocks the thread before returning.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class WriteFirmwareCommand : Command
    {
        #region Private constants.
        private const bool ReportProgressParam = true;
        private const bool IsPowerRequiredToExecuteParam = false;
        #endregion
        #region Internal constructor.
        internal WriteFirmwareCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.WriteFirmware,
                 CommandExecuteType.ExecuteNoResult, IsPowerRequiredToExecuteParam, ReportProgressParam)
        { }
        #endregion

        #region Protected methods.
        protected override void DoExecuteNoResult()
        {
            this.Connection.SetFlowControl(true);
            this.Connection.SendCharacter(CommandSignal);
            this.Connection.StopIfNoResponse(500);
            // Progress from the parameters is forwarded as this command's progress while they are
            // sent.
            Parameters.ProgressChanged += OnProgressChanged;
            try
            {
                Parameters.Send(Connection);
            }
            finally
            {
                // Detached in finally so that a failed send does not leave this command subscribed
                // to the parameters.
                Parameters.ProgressChanged -= OnProgressChanged;
            }
            // Blocks the calling thread for 5000 ms after the last line; no progress events are
            // raised during this wait.
            System.Threading.Thread.Sleep(5000);
            return;
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e);
        }

        protected override Record DoExecuteRecord()
        {

            throw new NotImplementedException();
        }

        protected override RecordReader DoExecuteReader()
        {
            throw new NotImplementedException();
        }
        #endregion
    }

}
