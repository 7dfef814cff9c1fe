/*
 * Bundles what DoExecute needs for one command run: the target device, the command type, its
 * parameters and whether the command yields a record.
 */
using System;

namespace Dorvenix.DeviceLib
{
    public class CommandExecuteHelperArgument
    {
        /// <summary>
        /// Only the device is null-checked; parameters may be null and are passed through as given.
        /// </summary>
        public CommandExecuteHelperArgument(ConnectedDevice connectedDevice, FirmwareLib.CommandType commandType, FirmwareLib.CommandParameters parameters, bool doesCommandReturnRecord)
        {
            if (connectedDevice == null)
                throw new ArgumentNullException("connectedDevice");

            ConnectedDevice = connectedDevice;
            CommandType = commandType;
            Parameters = parameters;
            DoesCommandReturnRecord = doesCommandReturnRecord;
        }

        public ConnectedDevice ConnectedDevice { get; }
        public FirmwareLib.CommandType CommandType { get; }
        public FirmwareLib.CommandParameters Parameters { get; }
        public bool DoesCommandReturnRecord { get; }
    }
}
