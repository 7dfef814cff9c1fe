/*
 * Carries the new action value when a ConnectedDevice raises its action-changed event.
 */
using System;

namespace Dorvenix.DeviceLib
{
    public class ConnectedDeviceCurrentActionChangedEventArgs : EventArgs
    {
        public ConnectedDeviceCurrentActionChangedEventArgs(ConnectedDeviceAction currentAction)
        {
            CurrentAction = currentAction;
        }

        public ConnectedDeviceAction CurrentAction { get; }
    }
}
