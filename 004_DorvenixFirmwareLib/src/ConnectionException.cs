using System;

namespace Dorvenix.FirmwareLib
{
    /// <summary>
    /// Raised when the device connection is not open or the device does not answer as expected.
    /// </summary>
    [Serializable]
    public class ConnectionException : ApplicationException
    {
        public ConnectionException(string message)
            : base(message) {}
    }
}
