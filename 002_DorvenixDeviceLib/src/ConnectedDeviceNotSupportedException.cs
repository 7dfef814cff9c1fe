using System;
using Dorvenix.FirmwareLib;

namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Raised when the connected device's hardware or firmware version is newer than this program
    /// supports. The message is shown to the user as is.
    /// </summary>
    [Serializable()]
    public class ConnectedDeviceNotSupportedException : ApplicationException
    {
        public ConnectedDeviceNotSupportedException(string component, VersionNo connected, VersionNo supported)
            : base(string.Format("The {0} version of the connected device ({1}) is newer than this program supports ({2}). " +
                                 "Please update Dorvenix Control Center.", component, connected, supported)) { }
    }
}
