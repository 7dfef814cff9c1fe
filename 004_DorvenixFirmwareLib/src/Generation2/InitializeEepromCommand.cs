/*
 * Initializes the device EEPROM as a no-result command: after the signal and parameters are sent,
 * nothing is read back because DoGetNoResult is empty.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class InitializeEepromCommand : CommandWithEcho
    {
        internal InitializeEepromCommand(FirmwareLib.Generation2.Connection connection) :
            base(connection, FirmwareLib.CommandSignal.InitializeEeprom, CommandExecuteType.ExecuteNoResult,
                false, true, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation)
        {
        }

        /// <summary>
        /// Nothing is read, so completion rests only on the sends in CommandWithEcho not throwing.
        /// </summary>
        protected override void DoGetNoResult()
        {
        }

        protected override Record DoGetRecord()
        {
            throw new NotImplementedException();
        }

        protected override RecordReader DoGetRecordReader()
        {
            throw new NotImplementedException();
        }
    }
}
