/*
 * Base for second-generation commands that talk to the device in a fixed order: send the command
 * signal, send the parameters, then let the subclass read the response through the hook that
 * matches the execute type. Only the record path also waits for the device to write before
 * reading. Both timeouts are fixed per command at construction and must each be at least 10.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public abstract class CommandWithEcho : Command
    {
        #region Protected.
        protected abstract void DoGetNoResult();

        protected abstract Record DoGetRecord();

        protected abstract RecordReader DoGetRecordReader();
        #endregion

        #region Internal constructor.
        internal CommandWithEcho(Connection connection, char commandSignal,
            CommandExecuteType allowedExecuteTypes, bool isPowerRequiredToExecute,
            bool reportsProgress, int preExecuteTimeout, int postExecuteTimeout) :
            base(connection, commandSignal, allowedExecuteTypes, isPowerRequiredToExecute,
                reportsProgress)
        {
            // Each timeout is checked separately: 9 throws ArgumentOutOfRangeException naming that
            // parameter, while 10 or more is stored.
            if (preExecuteTimeout < 10)
                throw new ArgumentOutOfRangeException("preExecuteTimeout");
            this.PreExecuteTimeout = preExecuteTimeout;
            if (postExecuteTimeout < 10)
                throw new ArgumentOutOfRangeException("postExecuteTimeout");
            this.PostExecuteTimeout = postExecuteTimeout;
        }
        #endregion

        #region Public members.
        public int PreExecuteTimeout { get; }

        public int PostExecuteTimeout { get; }
        #endregion

        #region Protected methods.
        protected override void DoExecuteNoResult()
        {
            this.Connection.SendCommandSignal(this.CommandSignal, this.PreExecuteTimeout);
            this.Connection.SendParameters(this.Parameters, this.PostExecuteTimeout);
            DoGetNoResult();
        }

        protected override Record DoExecuteRecord()
        {
            this.Connection.SendCommandSignal(this.CommandSignal, this.PreExecuteTimeout);
            this.Connection.SendParameters(this.Parameters, this.PreExecuteTimeout);
            // Gives the device up to PostExecuteTimeout to write before DoGetRecord reads the
            // response.
            this.Connection.WaitForDeviceToWrite(this.PostExecuteTimeout);
            return DoGetRecord();
        }

        protected override RecordReader DoExecuteReader()
        {
            this.Connection.SendCommandSignal(this.CommandSignal, this.PreExecuteTimeout);
            this.Connection.SendParameters(this.Parameters, this.PreExecuteTimeout);
            // Nothing is read here; all reading is left to the returned reader.
            return DoGetRecordReader();
        }
        #endregion
    }
}
