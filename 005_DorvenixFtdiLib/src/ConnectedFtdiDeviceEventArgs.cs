/*
 * Event payload that carries one ConnectedFtdiDevice, set at construction.
 */
namespace Dorvenix.FtdiLib
{
    using System;

    public class ConnectedFtdiDeviceEventArgs : EventArgs
    {
        public ConnectedFtdiDeviceEventArgs(ConnectedFtdiDevice device)
        {
            Device = device;
        }

        public ConnectedFtdiDevice Device { get; }
    }
}
