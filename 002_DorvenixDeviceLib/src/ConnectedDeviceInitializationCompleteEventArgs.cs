/*
 * Carries a device, an initialization error and a separate log error to initialization-complete
 * handlers. None of them is null-checked, so any may be null.
 */
using System;

namespace Dorvenix.DeviceLib
{
    public class ConnectedDeviceInitializationCompleteEventArgs : EventArgs
    {
        public ConnectedDeviceInitializationCompleteEventArgs(ConnectedDevice device,
            ConnectedDeviceInitializationException error, Exception logError)
        {
            Device = device;
            Error = error;
            LogError = logError;
        }

        public ConnectedDevice Device { get; }
        public ConnectedDeviceInitializationException Error { get; }
        public Exception LogError { get; }
    }
}
