/*
 * Holds the application's one shared state: the connected device and the loaded track file, and
 * derives from them what the UI may offer. RefreshDevice polls the FTDI devices. When no device is
 * busy and no file is loaded, it builds a ConnectedDevice for the first device found, checks its
 * versions against the newest ones known, and starts asynchronous initialization. That
 * initialization, and every later action change, calls back into MainForm.RefreshUI. Loading a
 * file or finishing a download with trackpoints clears the device, and RefreshDevice does nothing
 * while a file is loaded. MainForm must be set before the methods that call it run.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Dorvenix.DeviceLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FtdiLib;
using Dorvenix.Log;
using Dorvenix.CoreLib;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// The various file types that Dorvenix Control Center supports.
    /// </summary>
    public enum SupportedFile
    {
        /// <summary>
        /// Export accepts only GpsExchangeFormat and KeyholeMarkupLanguage; every other member
        /// makes it throw.
        /// </summary>
        AllFiles,
        Track,
        Replay,
        Library,
        GpsExchangeFormat,
        KeyholeMarkupLanguage,
        /// <summary>
        /// A Dorvenix SC-1 firmware upload file.
        /// </summary>
        Sc1Firmware,

        /// <summary>
        /// A Dorvenix GPS Speed Puck firmware upload file.
        /// </summary>
        SpeedPuckFirmware,

        /// <summary>
        /// A Dorvenix ProStart firmware upload file.
        /// </summary>
        ProStartFirmware,
    }

    /// <summary>
    /// A singleton which represents the current state of Dorvenix Control Center.
    /// </summary>
    class ProgramState
    {
        /// <summary>
        /// Created on the first call to Instance() and returned on every later call.
        /// </summary>
        private static ProgramState _instance;
        private readonly LogService _logService;
        /// <summary>
        /// Last connection state seen by RefreshDevice, so that connect and disconnect messages are
        /// logged only when the state changes.
        /// </summary>
        private bool _deviceConnected = false;
        /// <summary>
        /// True until the first RefreshDevice poll that gets past its early returns; that poll logs
        /// the state it finds, connected or not.
        /// </summary>
        private bool _firstDeviceCheck = true;

        /// <summary>
        /// Protected so that code outside this class and its subclasses gets the shared object from
        /// Instance(); the log service is fetched once here for all logging below.
        /// </summary>
        protected ProgramState()
        {
            _logService = LogServiceFactory.Instance();
        }

        public static ProgramState Instance()
        {
            return _instance ?? (_instance = new ProgramState());
        }

        public MainForm MainForm { get; set; }

        /// <summary>
        /// Set only in SetupNewlyConnectedDevice, and cleared by Load, by a download that ends with
        /// trackpoints, by ClearDevice, by a failed support check, or by a poll that finds no
        /// usable device.
        /// </summary>
        public ConnectedDevice ConnectedDevice { get; private set; }
        /// <summary>
        /// The loaded or freshly downloaded track file; null means none, and while it is non-null
        /// RefreshDevice skips device polling.
        /// </summary>
        public TrackFileWrapper DorvenixControlCenterFileWrapper { get; private set; }

        /// <summary>
        /// True if the connected device is a Dorvenix device.
        /// </summary>
        public bool IsDeviceConnected
        {
            get
            {
                // Any FtdiDevice of the four known types counts, whatever its firmware
                // version. Every other type, or no device at all, gives false.
                return null != ConnectedDevice
                    && DeviceFamily.FtdiDevice == ConnectedDevice.DeviceFamily
                    && (   DorvenixDeviceType.S10 == ConnectedDevice.DeviceType
                        || DorvenixDeviceType.SC1 == ConnectedDevice.DeviceType
                        || DorvenixDeviceType.SpeedPuck == ConnectedDevice.DeviceType
                        || DorvenixDeviceType.ProStart == ConnectedDevice.DeviceType);
            }
        }

        public bool DoesConnectedDeviceSupportLogs
        {
            get
            {
                // Only SC1, SpeedPuck and ProStart on the FTDI family have logs; an S10 counts as
                // connected but has none.
                return this.IsGeneration2DeviceConnected;
            }
        }

        public bool AreLogsLoaded
        {
            get
            {
                // An empty or null log list counts as not loaded.
                return (   this.IsDeviceConnected
                        && this.DoesConnectedDeviceSupportLogs
                        && ConnectedDevice.TrackpointLogs != null
                        && ConnectedDevice.TrackpointLogs.Count > 0);
            }
        }

        /// <summary>
        /// A Dorvenix device is connected and has the appropriate logs loaded.
        /// </summary>
        public bool IsReadyToDownload
        {
            get
            {
                // Compares the two flags instead of requiring both. An S10 is ready at once (false
                // == false), while a generation-2 device is ready only after its logs load (true
                // == true). An SC1 with no logs yet gives true != false, so it is not ready.
                return (this.IsDeviceConnected &&
                        (this.DoesConnectedDeviceSupportLogs == this.AreLogsLoaded));
            }
        }

        public bool IsCurrentGeneration2DeviceConnected
        {
            get
            {
                // SC1 needs exactly the current firmware version; an older version fails this
                // test.
                bool isSc1Connected = (null != ConnectedDevice
                                       && DeviceFamily.FtdiDevice == ConnectedDevice.DeviceFamily
                                       && DorvenixDeviceType.SC1 == ConnectedDevice.DeviceType
                                       && null != ConnectedDevice.FirmwareVersionNo
                                       && ConnectedDevice.FirmwareVersionNo == VersionNo.CurrentSC1FirmwareVersion);

                // SpeedPuck only needs some firmware version to be present, whatever its value.
                bool isSpeedPuckConnected = (null != ConnectedDevice
                                             && DeviceFamily.FtdiDevice == ConnectedDevice.DeviceFamily
                                             && DorvenixDeviceType.SpeedPuck == ConnectedDevice.DeviceType
                                             && null != ConnectedDevice.FirmwareVersionNo);

                bool isProStartConnected = (null != ConnectedDevice
                                            && DeviceFamily.FtdiDevice == ConnectedDevice.DeviceFamily
                                            && DorvenixDeviceType.ProStart == ConnectedDevice.DeviceType
                                            && null != ConnectedDevice.FirmwareVersionNo
                                            && ConnectedDevice.FirmwareVersionNo == VersionNo.CurrentProStartFirmwareVersion);

                // Any one of the three is enough; an S10 never counts here.
                return isSc1Connected || isSpeedPuckConnected || isProStartConnected;
            }
        }

        /// <summary>
        /// Different generation 1 and generaton2 devices support different features.
        /// This property layers on top to check that the connected device supports
        /// updating device settings.
        /// </summary>
        public bool IsUpdatingDeviceSettingsSupported
        {
            get
            {
                // Besides a current generation-2 device, a FirmwareOption value is required, and
                // ProStart is still excluded. Only an SC1 on current firmware or a SpeedPuck
                // qualifies.
                if (IsCurrentGeneration2DeviceConnected && ConnectedDevice.FirmwareOption.HasValue)
                {
                    return (DorvenixDeviceType.ProStart != ConnectedDevice.DeviceType);
                }

                return false;
            }
        }

        private bool IsGeneration2DeviceConnected
        {
            get
            {
                // Ignores firmware versions, so a device with old firmware still counts, which
                // lets IsUpdatingFirmwareSupported offer an update to it.
                return (null != ConnectedDevice
                        && DeviceFamily.FtdiDevice == ConnectedDevice.DeviceFamily
                        && (   DorvenixDeviceType.SC1 == ConnectedDevice.DeviceType
                            || DorvenixDeviceType.SpeedPuck == ConnectedDevice.DeviceType
                            || DorvenixDeviceType.ProStart == ConnectedDevice.DeviceType));
            }
        }

        public bool IsUpdatingFirmwareSupported
        {
            get
            {
                return this.IsGeneration2DeviceConnected;
            }
        }

        public bool IsErasingSupported
        {
            get
            {
                // Stricter than firmware updating: an SC1 or ProStart must be on the current
                // firmware version.
                return this.IsCurrentGeneration2DeviceConnected;
            }
        }

        /// <summary>
        /// Returns true when a Dorvenix Control Center file is loaded and
        /// contains trackpoints.
        /// </summary>
        public bool AreTrackpointsLoaded
        {
            get
            {
                // The null-conditional makes both "no file" and "file with an empty track" give
                // false.
                return null != DorvenixControlCenterFileWrapper?.Trackpoints &&
                       DorvenixControlCenterFileWrapper.Trackpoints.Count > 0;
            }
        }

        public string FileDisplayName
        {
            get
            {
                // Empty when there is no file or no trackpoints; the name comes from
                // Trackpoints.Name, which Save sets from the file name.
                string filename = string.Empty;

                if (null != DorvenixControlCenterFileWrapper?.Trackpoints)
                {
                    filename = DorvenixControlCenterFileWrapper.Trackpoints.Name;
                }

                return filename;
            }
        }

        public bool IsSameDeviceConnected(ConnectedFtdiDevices cfds)
        {
            bool isSameDeviceConnected = false;

            // False when no device is held or the driver is busy. Otherwise the device is matched
            // by serial number among those found by the last Refresh, so another unit of the same
            // type counts as new.
            if (null != ConnectedDevice && !cfds.IsFtdiDriverBusy)
            {
                isSameDeviceConnected = cfds.ConnectedSerialNos.Contains(ConnectedDevice.SerialNo);
            }

            return isSameDeviceConnected;
        }

        /// <summary>
        /// Called when a log download from the device has been completed.
        /// </summary>
        public void EndTrackpointDownload(Trackpoints trackpoints)
        {
            // CreateNew must run before ConnectedDevice is cleared, because it reads that device's
            // serial number and user information. Once the wrapper is set, RefreshDevice stops
            // polling until CloseFile.
            if (null != trackpoints && trackpoints.Count > 0)
            {
                // Create VCC file wrapper
                DorvenixControlCenterFileWrapper = TrackFileWrapper.CreateNew(this.ConnectedDevice.SerialNo,
                                                                               this.ConnectedDevice.UserInformation,
                                                                               trackpoints);

                // Clear the current connected device
                ConnectedDevice = null;
            }
            else
            {
                // Show User Message
                MessageBox.Show("No trackpoints were downloaded from device.",
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                // ConnectedDevice must still be non-null here; setting None marks it idle, so
                // RefreshDevice no longer treats it as busy.
                ConnectedDevice.CurrentAction = ConnectedDeviceAction.None;
            }
        }

        public void Load(string filename)
        {
            // clear the device
            ConnectedDevice = null;

            // Stored before the existence check, so even a missing file updates the remembered
            // directory, and the device is already cleared.
            Properties.Settings.Default.MostRecentFileDirectory = Path.GetDirectoryName(filename);

            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
            {
                throw new FileNotFoundException("Could not find Dorvenix Control Center file.", fi.FullName);
            }

            // Any exception from TrackFileWrapper.Load reaches the caller with ConnectedDevice
            // already null and the previous wrapper unchanged.
            DorvenixControlCenterFileWrapper = TrackFileWrapper.Load(fi.FullName);
        }

        public void Save(string filename)
        {
            // Requires a loaded wrapper: it is dereferenced here without a null check.
            if (!DorvenixControlCenterFileWrapper.IsDirty)
            {
                throw new InvalidOperationException("Cannot save a VCC file if no changes have been made.");
            }

            if (null == DorvenixControlCenterFileWrapper.Trackpoints ||
                0 == DorvenixControlCenterFileWrapper.Trackpoints.Count)
            {
                throw new InvalidOperationException("Cannot save a VCC file if there are no trackpoints stored.");
            }

            Properties.Settings.Default.MostRecentFileDirectory = Path.GetDirectoryName(filename);

            // The track is renamed after the file before saving; "tracks\lap3.vcc" gives "lap3",
            // which FileDisplayName then shows.
            DorvenixControlCenterFileWrapper.Trackpoints.Name = Path.GetFileNameWithoutExtension(filename);
            DorvenixControlCenterFileWrapper.Save(filename);
        }

        public void Export(string filename, SupportedFile exportType)
        {
            if (!AreTrackpointsLoaded)
            {
                throw new InvalidOperationException("Cannot export track when no file containing a track is loaded.");
            }

            XmlDocument doc;
            // Each helper builds an XmlDocument from the track name and trackpoints; the switch
            // covers only these two formats.
            switch (exportType)
            {
                case SupportedFile.GpsExchangeFormat:
                    doc = GpxExportHelper.Export(DorvenixControlCenterFileWrapper.Trackpoints.Name,
                                                 DorvenixControlCenterFileWrapper.Trackpoints);
                    break;

                case SupportedFile.KeyholeMarkupLanguage:
                    doc = KmlExportHelper.Export(DorvenixControlCenterFileWrapper.Trackpoints.Name,
                                                 DorvenixControlCenterFileWrapper.Trackpoints,
                                                 false);
                    break;

                default:
                    throw new ApplicationException("An invalid export type was passed.");
            }
            doc.Save(filename);
        }

        public void UpdateFirmware(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
            {
                throw new FileNotFoundException(string.Format("Could not find the firmware file:\r\n{0}", fi.FullName), fi.FullName);
            }

            // The firmware file is read as ASCII text, and the reader is handed to the write
            // command as NewFirmware.
            StreamReader sr = new StreamReader(new FileStream(filename, FileMode.Open, FileAccess.Read), Encoding.ASCII);
            FirmwareLib.Generation2.WriteFirmwareCommandParameters cp = new FirmwareLib.Generation2.WriteFirmwareCommandParameters { NewFirmware = sr };

            // Kick off the background worker.
            BackgroundWorker bgw = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
            // DoExecute runs on a worker thread; completion and progress are routed to MainForm
            // handlers, so MainForm must be set.
            bgw.DoWork += CommandExecuteHelper.DoExecute;
            bgw.RunWorkerCompleted += MainForm.OnUpdateFirmwareRunWorkerCompleted;
            bgw.ProgressChanged += MainForm.OnWorkthreadProgressChanged;

            CommandExecuteHelperArgument argument = new CommandExecuteHelperArgument(ConnectedDevice,
                                                                                     CommandType.WriteFirmware,
                                                                                     cp,
                                                                                     false);

            // Set before the worker starts, so that RefreshDevice sees the device as busy and does
            // not replace it while firmware is written.
            ConnectedDevice.CurrentAction = ConnectedDeviceAction.UpdatingFirmware;
            bgw.RunWorkerAsync(argument);
        }

        internal void RefreshDevice()
        {
            // Busy means any action other than None, such as UpdatingFirmware set by
            // UpdateFirmware.
            bool isDeviceExchangingInfo = (null != ConnectedDevice && ConnectedDeviceAction.None != ConnectedDevice.CurrentAction);
            bool isVccFileLoaded = (null != this.DorvenixControlCenterFileWrapper);

            // Do not attempt to setup a connection to a device if the connected
            // device is busy or there is a VCC file loaded.
            if (isDeviceExchangingInfo || isVccFileLoaded)
            {
                return;
            }

            // Get the connected devices.
            ConnectedFtdiDevices cfds = ConnectedFtdiDevices.Instance;
            // Refresh updates the shared device list, which IsSameDeviceConnected and the checks
            // below read.
            cfds.Refresh();

            // Don't allow a refresh or a new connection to occur if the same device is still connected.
            if (IsSameDeviceConnected(cfds))
            {
                return;
            }

            // A busy driver is handled like no device: the current device is cleared, and a
            // disconnect is logged if one was connected before.
            if (!cfds.IsFtdiDriverBusy && cfds.Count > 0)
            {
                // The first poll logs whatever it finds; later polls log only a change. Going from
                // connected to connected logs nothing, and from connected to none logs one
                // disconnect.
                if (_firstDeviceCheck)
                {
                    _logService.Trace("Found connected Dorvenix device");
                    _logService.Info("Found connected Dorvenix device");

                    _firstDeviceCheck = false;
                    _deviceConnected = true;
                }
                else if (!_deviceConnected)
                {
                    _logService.Trace("Found connected Dorvenix device");
                    _logService.Info("Found connected Dorvenix device");

                    _deviceConnected = true;
                }

                // We found a connected device which we were not connected to before - set it
                // up and kick off its initialization.
                ConnectedFtdiDevice newlyConnectedDevice = cfds[0];

                // Only the first device in the list is used when several are attached, and
                // initialization is requested.
                SetupNewlyConnectedDevice(newlyConnectedDevice, true);
            }
            else
            {
                if (_firstDeviceCheck)
                {
                    _logService.Trace("Dorvenix device is not connected");
                    _logService.Info("Dorvenix device is not connected");

                    _firstDeviceCheck = false;
                    _deviceConnected = false;
                }
                else if (_deviceConnected)
                {
                    _logService.Trace("Dorvenix device was disconnected");
                    _logService.Info("Dorvenix device was disconnected");

                    _deviceConnected = false;
                }

                // Cleared on every poll without a usable device, so the UI drops device-dependent
                // actions.
                ConnectedDevice = null;
                MainForm.RefreshUI();
            }
        }

        internal void SetupNewlyConnectedDevice(ConnectedFtdiDevice newlyConnectedDevice, bool doInitialization)
        {
            // Subscribed at once, so every later action change on this device refreshes the UI.
            ConnectedDevice = ConnectedDevice.Create(newlyConnectedDevice);
            ConnectedDevice.ConnectedDeviceCurrentActionChanged += OnConnectedDeviceCurrentActionChanged;

            // The UI is refreshed with the new device before the support check, and again after
            // clearing it if the check fails.
            MainForm.RefreshUI();

            try
            {
                // Throws ConnectedDeviceNotSupportedException for versions newer than the known
                // ones. Its InvalidOperationException for an unknown type is not caught here.
                this.CheckConnectedDeviceIsSupported();

                if (doInitialization)
                {
                    // Initialize device asynchronously.
                    ConnectedDeviceInitializer cdi = new ConnectedDeviceInitializer(ConnectedDevice, false);
                    // Subscribed before InitializeDevice starts, so the completion callback is in
                    // place for whenever it is raised.
                    cdi.DeviceInitializationComplete += OnDeviceInitializationComplete;
                    cdi.InitializeDevice();
                }
            }
            catch (ConnectedDeviceNotSupportedException cdnse)
            {
                MessageBox.Show(cdnse.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // With ConnectedDevice null, a later RefreshDevice that still finds this device
                // sets it up and checks it again.
                ConnectedDevice = null;
                MainForm.RefreshUI();
            }
        }

        private void OnDeviceInitializationComplete(object sender, ConnectedDeviceInitializationCompleteEventArgs e)
        {
            // Logs the device parameters and the Update Device Settings availability trace before
            // acting on the status; ConnectedDevice must be non-null here.
            ConnectedDevice.LogConnectedDeviceParams(_logService);
            _logService.Trace(GetUpdateDeviceSettingsLogString());

            // A log read error still counts as Initialized, so the device stays usable and only a warning
            // about the logs is shown.
            switch (ConnectedDevice.InitializationStatus)
            {
                case ConnectedDeviceInitializationStatus.Initialized:
                    if (null != e.LogError)
                    {
                        // Only the logs failed, so the error is reported while the device stays
                        // initialized and the UI is still refreshed.
                        MainForm.HandleLogsLoadError("There was an error while reading trackpoint logs.", e.LogError.Message);
                    }

                    MainForm.RefreshUI();
                    break;

                case ConnectedDeviceInitializationStatus.InitializationError:
                    // Error details are optional; without e.Error an empty detail string is
                    // passed.
                    MainForm.HandleConnectionError("There was an error while initializing the device.",
                                                   e.Error != null ? e.Error.CreateFullErrorMessage() : string.Empty );
                    break;

                default:
                    // Any status other than the two handled ones is treated as a programming
                    // error.
                    throw new InvalidOperationException(string.Format("Invalid device initialization status: {0}.",
                                                                      ConnectedDevice.InitializationStatus));
            }
        }

        internal void ClearDevice()
        {
            // Unlike CloseFile, this does not refresh the UI.
            ConnectedDevice = null;
        }

        internal void CloseFile()
        {
            // Clearing the file lets RefreshDevice connect devices again on its next poll.
            DorvenixControlCenterFileWrapper = null;
            MainForm.RefreshUI();
        }

        private string GetUpdateDeviceSettingsLogString()
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("Check \"Update Device Settings\" button availability:");

            // "not " is inserted when a device exists, so the line reads "Connected device: not
            // null".
            string isNot = null != ConnectedDevice ? "not " : "";
            result.AppendLine($"\tConnected device: {isNot}null");

            // Prints an empty value when there is no device.
            result.AppendLine($"\tConnected device current action: {ConnectedDevice?.CurrentAction}");

            bool isBusy = (null != ConnectedDevice && ConnectedDeviceAction.None != ConnectedDevice.CurrentAction);
            result.AppendLine($"\tIs busy: {isBusy}");

            result.AppendLine($"\tIs updating device settings supported: {IsUpdatingDeviceSettingsSupported}");

            // Same rule as the button: enabled only when the device is not busy and updating
            // settings is supported.
            result.AppendLine($"\t\"Update Device Settings\" button enabled: {!isBusy && IsUpdatingDeviceSettingsSupported}");
            return result.ToString();
        }

        private void CheckConnectedDeviceIsSupported()
        {
            VersionNo currentHardwareVersion, currentFirmwareVersion;
            // Picks the newest hardware and firmware versions this program knows for the device
            // type.
            switch (ConnectedDevice.DeviceType)
            {
                case DorvenixDeviceType.S10:
                    currentHardwareVersion = VersionNo.CurrentS10HardwareVersion;
                    currentFirmwareVersion = VersionNo.CurrentS10FirmwareVersion;
                    break;

                case DorvenixDeviceType.SC1:
                    currentHardwareVersion = VersionNo.CurrentSC1HardwareVersion;
                    currentFirmwareVersion = VersionNo.CurrentSC1FirmwareVersion;
                    break;

                case DorvenixDeviceType.SpeedPuck:
                    currentHardwareVersion = VersionNo.CurrentSpeedPuckHardwareVersion;
                    currentFirmwareVersion = VersionNo.CurrentSpeedPuckFirmwareVersion;
                    break;

                case DorvenixDeviceType.ProStart:
                    currentHardwareVersion = VersionNo.CurrentProStartHardwareVersion;
                    currentFirmwareVersion = VersionNo.CurrentProStartFirmwareVersion;
                    break;

                default:
                    throw new InvalidOperationException(string.Format("Unhandled device type: {0}.", ConnectedDevice.DeviceType));
            }

            // Only newer versions are rejected; equal or older ones pass, and a missing version
            // number skips its check. Firmware above CurrentSC1FirmwareVersion on an SC1 throws,
            // while an equal version passes.
            if (null != ConnectedDevice.HardwareVersionNo && ConnectedDevice.HardwareVersionNo > currentHardwareVersion)
            {
                throw new ConnectedDeviceNotSupportedException("hardware",
                                                               ConnectedDevice.HardwareVersionNo,
                                                               currentHardwareVersion);
            }

            if (null != ConnectedDevice.FirmwareVersionNo && ConnectedDevice.FirmwareVersionNo > currentFirmwareVersion)
            {
                throw new ConnectedDeviceNotSupportedException("firmware",
                                                               ConnectedDevice.FirmwareVersionNo,
                                                               currentFirmwareVersion);
            }
        }

        void OnConnectedDeviceCurrentActionChanged(object sender, ConnectedDeviceCurrentActionChangedEventArgs e)
        {
            // Every action change refreshes the UI, so buttons follow the busy state.
            MainForm.RefreshUI();
        }
    }
}
