/*
 * Keeps a live list of attached FTDI devices, keyed by serial number, behind one lazily created
 * shared instance. Refresh asks Device for the count and for each index's serial number and
 * description. It then adds devices not yet known, raising DeviceConnected, and drops those no
 * longer reported, raising DeviceDisconnected. Every read and every Refresh locks the dictionary,
 * and reads throw while Refresh has flagged the driver busy. Two exception types for device
 * communication and read errors are declared alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Dorvenix.FtdiLib
{
    public class ConnectedFtdiDevices : IEnumerable<ConnectedFtdiDevice>
    {
        #region Static methods and properties

        private static ConnectedFtdiDevices _instance;

        /// <summary>
        /// Probes the native driver by calling Device.GetDeviceCount and discarding the result.
        /// Only a DllNotFoundException counts as "not installed"; any other exception from the call
        /// propagates to the caller.
        /// </summary>
        public static bool AreFtdiDriversInstalled
        {
            get
            {
                try
                {
                    Device.GetDeviceCount();
                    return true;
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The first read constructs the instance. If the drivers are missing, the constructor
        /// throws and _instance stays null, so the next read tries again.
        /// </summary>
        public static ConnectedFtdiDevices Instance
        {
            get { return _instance ?? (_instance = new ConnectedFtdiDevices()); }
        }

        #endregion Static methods and properties

        #region Events

        public event EventHandler<ConnectedFtdiDeviceEventArgs> DeviceConnected;
        public event EventHandler<ConnectedFtdiDeviceEventArgs> DeviceDisconnected;

        #endregion Events

        #region Properties and variables

        private const string DriverBusyMessage = "Cannot access connected devices when the FTDI driver is busy.";

        /// <summary>
        /// Holds devices by serial number and is also the lock object shared by all readers, the
        /// enumerator and Refresh.
        /// </summary>
        private readonly Dictionary<string, ConnectedFtdiDevice> _connectedDevices = new Dictionary<string, ConnectedFtdiDevice>();

        /// <summary>
        /// Set only by Refresh. While true, every indexer, Count, ConnectedSerialNos and
        /// enumeration throws, and it is cleared only by a later Refresh that finds every serial
        /// number non-empty.
        /// </summary>
        public bool IsFtdiDriverBusy { get; private set; }

        public ConnectedFtdiDevice this[string key]
        {
            get
            {
                if (IsFtdiDriverBusy)
                {
                    throw new InvalidOperationException(DriverBusyMessage);
                }
                lock (_connectedDevices)
                {
                    // An unknown serial number throws KeyNotFoundException from the dictionary.
                    return _connectedDevices[key];
                }
            }
        }

        public ConnectedFtdiDevice this[int index]
        {
            get
            {
                if (IsFtdiDriverBusy)
                {
                    throw new InvalidOperationException(DriverBusyMessage);
                }
                lock (_connectedDevices)
                {
                    // Positions follow the dictionary's enumeration order, not a documented order,
                    // so an index only lines up with other results taken without an intervening
                    // Refresh. An out-of-range index throws from the array access.
                    ConnectedFtdiDevice[] devices = new ConnectedFtdiDevice[_connectedDevices.Keys.Count];
                    _connectedDevices.Values.CopyTo(devices, 0);
                    return devices[index];
                }
            }
        }

        public int Count
        {
            get
            {
                if (IsFtdiDriverBusy)
                {
                    throw new InvalidOperationException(DriverBusyMessage);
                }
                lock (_connectedDevices)
                {
                    return _connectedDevices.Count;
                }
            }
        }

        public StringCollection ConnectedSerialNos
        {
            get
            {
                if (IsFtdiDriverBusy)
                {
                    throw new InvalidOperationException(DriverBusyMessage);
                }
                lock (_connectedDevices)
                {
                    // Returns a fresh copy of the keys, so callers can change the collection
                    // without touching the tracked devices.
                    string[] serialNos = new string[_connectedDevices.Keys.Count];
                    _connectedDevices.Keys.CopyTo(serialNos, 0);
                    StringCollection result = new StringCollection();
                    result.AddRange(serialNos);
                    return result;
                }
            }
        }

        #endregion Properties and variables

        #region Constructors and destructors

        /// <summary>
        /// Protected, so only subclasses or Instance can create one, and creation fails outright
        /// when the drivers cannot be loaded.
        /// </summary>
        protected ConnectedFtdiDevices()
        {
            if (!AreFtdiDriversInstalled)
            {
                throw new InvalidOperationException("Cannot create instance if the FTDI drivers are not installed.");
            }
        }

        #endregion Constructors and destructors

        #region Methods

        public void Refresh()
        {
            lock (_connectedDevices)
            {
                // All serial numbers and descriptions are read before anything changes, so the
                // busy check below can abandon the update with the dictionary untouched.
                int deviceCount = Device.GetDeviceCount();
                List<SerialNoAndDescriptionPair> found = new List<SerialNoAndDescriptionPair>();
                for (int i = 0; i < deviceCount; i++)
                {
                    found.Add(new SerialNoAndDescriptionPair
                    {
                        SerialNo = Device.GetDeviceSerialNo(i),
                        Description = Device.GetDeviceDescription(i)
                    });
                }

                // Example: if three devices are reported and index 1 has an empty serial number,
                // the flag becomes true and Refresh returns. No device is added or removed, and no
                // event fires.
                IsFtdiDriverBusy = false;
                foreach (SerialNoAndDescriptionPair pair in found)
                {
                    if (string.IsNullOrEmpty(pair.SerialNo))
                    {
                        IsFtdiDriverBusy = true;
                        break;
                    }
                }
                if (IsFtdiDriverBusy)
                {
                    return;
                }

                foreach (SerialNoAndDescriptionPair pair in found)
                {
                    string serialNo = pair.SerialNo;
                    // ConnectedSerialNos re-enters the same lock on this thread, which Monitor
                    // allows, and cannot throw here because the busy flag was just cleared. If the
                    // driver reports a serial number twice, the second occurrence is already a key
                    // and is skipped, so Add never sees a duplicate.
                    if (!ConnectedSerialNos.Contains(serialNo))
                    {
                        ConnectedFtdiDevice device = new ConnectedFtdiDevice(serialNo, pair.Description);
                        _connectedDevices.Add(device.SerialNo, device);
                        // Handlers run on the refreshing thread while the lock is still held, so
                        // they can read this collection but other threads block until Refresh
                        // finishes.
                        OnDeviceConnected(device);
                    }
                }

                List<ConnectedFtdiDevice> removed = new List<ConnectedFtdiDevice>();
                // Enumerating this yields a snapshot that includes the devices just added. Those
                // match an entry in found and are kept.
                foreach (ConnectedFtdiDevice device in this)
                {
                    bool stillConnected = false;
                    foreach (SerialNoAndDescriptionPair pair in found)
                    {
                        if (pair.SerialNo == device.SerialNo)
                        {
                            stillConnected = true;
                            break;
                        }
                    }
                    if (!stillConnected)
                    {
                        removed.Add(device);
                    }
                }

                // Removal happens in a separate pass after the comparison loop, over the collected
                // list, so the dictionary is never modified while it is being compared.
                foreach (ConnectedFtdiDevice device in removed)
                {
                    _connectedDevices.Remove(device.SerialNo);
                    OnDeviceDisconnected(device);
                }
            }
        }

        protected void OnDeviceConnected(ConnectedFtdiDevice device)
        {
            if (DeviceConnected == null)
            {
                return;
            }
            DeviceConnected(this, new ConnectedFtdiDeviceEventArgs(device));
        }

        protected void OnDeviceDisconnected(ConnectedFtdiDevice device)
        {
            if (DeviceDisconnected == null)
            {
                return;
            }
            DeviceDisconnected(this, new ConnectedFtdiDeviceEventArgs(device));
        }

        public IEnumerator<ConnectedFtdiDevice> GetEnumerator()
        {
            if (IsFtdiDriverBusy)
            {
                throw new InvalidOperationException(DriverBusyMessage);
            }
            // The enumerator walks a copy taken under the lock, so a Refresh on another thread
            // cannot change the devices while they are enumerated.
            lock (_connectedDevices)
            {
                return new List<ConnectedFtdiDevice>(_connectedDevices.Values).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion Methods

        /// <summary>
        /// Holds one index's results from the driver so the whole scan can be checked before the
        /// dictionary is updated.
        /// </summary>
        private class SerialNoAndDescriptionPair
        {
            public string SerialNo;
            public string Description;
        }
    }

    /// <summary>
    /// Message text is built from the failing function's name. The parameterless and serialization
    /// constructors leave FunctionName unset.
    /// </summary>
    [Serializable]
    public class DeviceException : ApplicationException
    {
        #region Constructors, Destructors, and Finalizers
        private const string ErrorMessageFormat = "Error communicating with device. Function name: {0}.";

        public DeviceException()
        {
        }

        /// <summary>
        /// Example: a functionName of "Open" gives the message "Error communicating with device.
        /// Function name: Open."
        /// </summary>
        public DeviceException(string functionName) :
            base(string.Format(ErrorMessageFormat, functionName))
        {
            FunctionName = functionName;
        }

        public DeviceException(string functionName, Exception inner) :
            base(string.Format(ErrorMessageFormat, functionName), inner)
        {
            FunctionName = functionName;
        }

        protected DeviceException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region Properties
        public string FunctionName { get; }

        #endregion
    }

    [Serializable]
    public class FtdiReadException : ApplicationException
    {
        #region Constructors Destructors

        /// <summary>
        /// The parameterless form chains to the message constructor with a fixed default text.
        /// </summary>
        public FtdiReadException()
            : this(@"Error reading from FTDI device") {}
        public FtdiReadException(string message)
            : base(message) {}
        public FtdiReadException(string message, Exception inner)
            : base(message, inner) {}
        protected FtdiReadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {}

        #endregion
    }
}
