/*
 * Carries the outcome of DoExecute back through e.Result: the device, the returned record (null
 * for no-result commands) and the parameters that were sent.
 */
using System;
using Dorvenix.FirmwareLib;

namespace Dorvenix.DeviceLib
{
    public class CommandExecuteHelperResult
    {
        public CommandExecuteHelperResult(ConnectedDevice connectedDevice, Record record, FirmwareLib.CommandParameters parameters)
        {
            if (connectedDevice == null)
                throw new ArgumentNullException("connectedDevice");

            ConnectedDevice = connectedDevice;
            Record = record;
            Parameters = parameters;
        }

        public ConnectedDevice ConnectedDevice { get; }
        public Record Record { get; }
        public FirmwareLib.CommandParameters Parameters { get; }
    }
}
