/*
 * Main window logic that shows the state of a shared ProgramState and turns button clicks and
 * command-line options into calls on it. RefreshUI rebuilds the tool strip, device box, track list
 * and status bar from that state, and the error and success handlers call it again after they
 * change the state. A one-second timer polls for devices through ProgramState.RefreshDevice.
 * Downloads and erases run on BackgroundWorker instances, and their completion and progress events
 * come back here on the UI thread. Progress reports only work if ConnectedDevice.CurrentAction
 * already names the running job when the first report arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dorvenix.CoreLib;
using Dorvenix.DeviceLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FirmwareLib.Generation2;
using Dorvenix.FtdiLib;
using Dorvenix.Log;

namespace Dorvenix.ControlCenter2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared program state from ProgramState.Instance(). The constructor registers this form
        /// on it through its MainForm property.
        /// </summary>
        private readonly ProgramState _programState = ProgramState.Instance();
        private readonly LogService _logService;
        private readonly CommandLineOption _commandLineOption;
        /// <summary>
        /// Path from the command line. LoadVccFile and the three command-line firmware updates use
        /// it as the file to load or flash.
        /// </summary>
        private readonly string _commandLineFilename;
        /// <summary>
        /// Set once in OnMainFormLoad. The device timer is enabled only when this is true, and the
        /// About box reports it.
        /// </summary>
        private bool _areFtdiDriversInstalled;

        public MainForm(CommandLineOption commandLineOption, string commandLineFilename)
        {
            // Runs first so every designer control exists before anything below, or a later
            // RefreshUI, touches it.
            InitializeComponent();
            _logService = LogServiceFactory.Instance();
            _programState.MainForm = this;
            _commandLineOption = commandLineOption;
            _commandLineFilename = commandLineFilename;
            Version applicationVersionNo = Assembly.GetExecutingAssembly().GetName().Version;
            _logService.Trace(String.Format("Dorvenix Control Center (Version {0}.{1}.{2}, Revision {3})",
                applicationVersionNo.Major, applicationVersionNo.Minor, applicationVersionNo.Build,
                applicationVersionNo.Revision));
            _logService.Info(String.Format("Dorvenix Control Center (Version {0}.{1}.{2}, Revision {3})",
                applicationVersionNo.Major, applicationVersionNo.Minor, applicationVersionNo.Build,
                applicationVersionNo.Revision));
            _logService.Trace(String.Format("Command-line options: {0}", commandLineOption));
            _logService.Info(String.Format("Command-line options: {0}", commandLineOption));
            string commandLineFileFullPathName;
            // Path.GetFullPath throws on a null, empty or malformed name. In that case the raw
            // argument is logged instead, so a bad path never stops the form from being built. For
            // example, a null name ends up logged as an empty value.
            try
            {
                commandLineFileFullPathName = Path.GetFullPath(commandLineFilename);
            }
            catch (Exception)
            {
                commandLineFileFullPathName = commandLineFilename;
            }
            _logService.Trace(String.Format("Command-line file name: {0}", commandLineFileFullPathName));
            _logService.Info(String.Format("Command-line file name: {0}", commandLineFileFullPathName));
        }

        /// <summary>
        /// Rebuilds every visible part of the window from _programState. It is internal, so other
        /// types in the assembly can also call it after they change the state.
        /// </summary>
        internal void RefreshUI()
        {
            Version applicationVersionNo = Assembly.GetExecutingAssembly().GetName().Version;
            Text = String.Format("Dorvenix Control Center Version {0}.{1}", applicationVersionNo.Major,
                applicationVersionNo.Minor);
            InitializeToolStrip();
            InitializeDeviceInfo();
            InitializeTrackLog();
            InitializeStatusBar();
        }

        /// <summary>
        /// Every button is disabled while the connected device has a CurrentAction other than None.
        /// Otherwise each device button follows its own ProgramState flag. For example, a device
        /// with logs ready that cannot erase gets Download enabled and Erase All disabled.
        /// </summary>
        private void InitializeToolStrip()
        {
            bool isDeviceBusy = (_programState.ConnectedDevice != null) &&
                                (_programState.ConnectedDevice.CurrentAction != ConnectedDeviceAction.None);
            openToolStripButton.Enabled = !isDeviceBusy;
            aboutToolStripButton.Enabled = !isDeviceBusy;
            downloadToolStripButton.Enabled = !isDeviceBusy && _programState.IsReadyToDownload;
            eraseAllToolStripButton.Enabled = !isDeviceBusy && _programState.IsErasingSupported;
            updateDeviceSettingsToolStripButton.Enabled = !isDeviceBusy && _programState.IsUpdatingDeviceSettingsSupported;
            updateFirmwareToolStripButton.Enabled = !isDeviceBusy && _programState.IsUpdatingFirmwareSupported;
        }

        /// <summary>
        /// The device group and its labels are greyed out when nothing is connected, and both text
        /// boxes are emptied.
        /// </summary>
        private void InitializeDeviceInfo()
        {
            ConnectedDevice device = _programState.ConnectedDevice;
            bool isDeviceConnected = _programState.IsDeviceConnected;
            connectedDeviceGroupBox.Enabled = isDeviceConnected;
            modelLabel.Enabled = isDeviceConnected;
            modelTextBox.Enabled = isDeviceConnected;
            firmwareVersionNolabel.Enabled = isDeviceConnected;
            firmwareVersionNoTextBox.Enabled = isDeviceConnected;
            if (isDeviceConnected)
            {
                // Relies on ConnectedDevice being set whenever IsDeviceConnected is true. A null
                // HardwareVersionNo leaves only the device type plus a trailing space.
                modelTextBox.Text = String.Format("{0} {1}", device.DeviceType, device.HardwareVersionNo?.ToString() ?? String.Empty);
                if (device.FirmwareVersionNo != null)
                {
                    // Show firmware option only for gen2 devices
                    if (device.FirmwareOption != null && 
                        device.DeviceType == DorvenixDeviceType.SC1)
                    {
                        // Gives text such as "2.3 (Full)". Any other device, or an SC1 without an
                        // option, shows the bare version.
                        firmwareVersionNoTextBox.Text =
                            String.Format("{0} ({1})", device.FirmwareVersionNo, device.FirmwareOption);
                    }
                    else
                    {
                        firmwareVersionNoTextBox.Text = device.FirmwareVersionNo.ToString();
                    }
                }
                else
                {
                    firmwareVersionNoTextBox.Text = "Unknown";
                }
            }
            else
            {
                modelTextBox.Text = String.Empty;
                firmwareVersionNoTextBox.Text = String.Empty;
            }
        }

        /// <summary>
        /// Clearing the items also drops every check mark, so each refresh resets the user's
        /// selection. Item n in the list is TrackpointLogs[n-1]. OnDownloadButtonClick depends on
        /// that order when it maps checked indices back to logs.
        /// </summary>
        private void InitializeTrackLog()
        {
            bool doesDeviceSupportTracks = _programState.DoesConnectedDeviceSupportLogs;
            bool areTracksLoaded = _programState.AreLogsLoaded;
            trackLogCheckedListBox.Enabled = areTracksLoaded;
            trackpointLogLabel.Enabled = doesDeviceSupportTracks;
            trackLogCheckedListBox.Items.Clear();
            if (doesDeviceSupportTracks)
            {
                if (areTracksLoaded)
                {
                    foreach (TrackpointLog trackpointLog in _programState.ConnectedDevice.TrackpointLogs)
                    {
                        // The list was just cleared, so the first log is numbered 1.
                        int itemNo = trackLogCheckedListBox.Items.Count + 1;
                        // ddd gives the short weekday, d the short date and t the short time of
                        // the current culture. A tab separates the number, the time range and the
                        // trackpoint count in parentheses.
                        string itemDescription = String.Format("{0}:\t{1:ddd} {2:d} {3:t} ~ {4:ddd} {5:d} {6:t} \t({7})",
                                                               itemNo, trackpointLog.StartTime,
                                                               trackpointLog.StartTime, trackpointLog.StartTime,
                                                               trackpointLog.EndTime, trackpointLog.EndTime,
                                                               trackpointLog.EndTime, trackpointLog.NumTrackpoints);
                        trackLogCheckedListBox.Items.Add(itemDescription);
                    }
                    // Even when logs are loaded, the list stays disabled while the device is busy,
                    // so the selection cannot change during a download or erase.
                    trackLogCheckedListBox.Enabled = _programState.ConnectedDevice.CurrentAction ==
                                                     ConnectedDeviceAction.None;
                }
                else
                {
                    // Placeholder rows are added with the list disabled, so they cannot be checked
                    // and never reach the download mapping.
                    trackLogCheckedListBox.Items.Add("(no trackpoints available)");
                    trackLogCheckedListBox.Enabled = false;
                }
            }
            else
            {
                trackLogCheckedListBox.Items.Add("(device does not support trackpoint logs)");
                trackLogCheckedListBox.Enabled = false;
            }
        }

        /// <summary>
        /// Idle means either no device or a device whose CurrentAction is None. Every other action
        /// shows a marquee bar.
        /// </summary>
        private void InitializeStatusBar()
        {
            if ((_programState.ConnectedDevice == null) || (_programState.ConnectedDevice.CurrentAction == ConnectedDeviceAction.None))
            {
                // Deal with "idle"...
                string statusText = CreateIdleStateStatusBarText();
                RefreshStatusBar(statusText, null);
            }
            else
            {
                switch (_programState.ConnectedDevice.CurrentAction)
                {
                    case ConnectedDeviceAction.ReadingTrackpoints:
                        RefreshStatusBar("Downloading Track...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.ErasingTrackpoints:
                        RefreshStatusBar("Erasing...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.ReadingTrackpointLogs:
                        RefreshStatusBar("Downloading Trackpoint Logs...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.UpdatingFirmware:
                        RefreshStatusBar("Starting Firmware Update...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.ReadingDeviceSettings:
                        RefreshStatusBar("Downloading Device Settings...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.ReadingUserInformation:
                        RefreshStatusBar("Downloading User Information...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.UpdatingUserInformation:
                        RefreshStatusBar("Updating User Information...", ProgressBarStyle.Marquee);
                        break;
                    case ConnectedDeviceAction.UpdatingDeviceSettings:
                        RefreshStatusBar("Updating Device Settings...", ProgressBarStyle.Marquee);
                        break;
                    default:
                        // Every ConnectedDeviceAction other than None needs a case here. An action
                        // added without one makes every RefreshUI throw while it runs.
                        throw new InvalidOperationException("Unhandled main form state.");
                }
            }
        }

        /// <summary>
        /// A connected device wins over an open file. The file case marks unsaved changes with an
        /// asterisk after the name, for example "File open: race.vcc* (120 trackpoints loaded).".
        /// </summary>
        private string CreateIdleStateStatusBarText()
        {
            string statusText;
            if (_programState.ConnectedDevice != null)
            {
                // The device is formatted with its own ToString.
                statusText = String.Format("{0} connected.", _programState.ConnectedDevice);
            }
            else if (_programState.DorvenixControlCenterFileWrapper != null)
            {
                string dirtyIndication = _programState.DorvenixControlCenterFileWrapper.IsDirty ? "*" : String.Empty;
                string tracksAreLoadedString = _programState.AreTrackpointsLoaded
                                                   ? String.Format("{0} trackpoints loaded",
                                                                   _programState.DorvenixControlCenterFileWrapper.Trackpoints.Count)
                                                   : "No trackpoints loaded";
                statusText = String.Format("File open: {0}{1} ({2}).",
                                           _programState.FileDisplayName, dirtyIndication, tracksAreLoadedString);
            }
            else
            {
                statusText = "Connect a Dorvenix Device or Open a VCC File to Get Started";
            }
            return statusText;
        }

        /// <summary>
        /// A null style hides and disables the progress bar. Any other value shows it with that
        /// style.
        /// </summary>
        private void RefreshStatusBar(string text, ProgressBarStyle? progressBarStyle)
        {
            statusLabel.Text = text;
            if (progressBarStyle != null)
            {
                progressBar.Visible = true;
                progressBar.Enabled = true;
                progressBar.Style = progressBarStyle.Value;
            }
            else
            {
                progressBar.Visible = false;
                progressBar.Enabled = false;
            }
        }

        private void DoGeneration1Download()
        {
            // Generation 1 (S10) downloads everything. The checked list is not consulted.
            DownloadHelperArgument downloadHelperArgument = DownloadHelperArgument.DownloadAll(_programState.ConnectedDevice);
            // Each download builds a new worker. DownloadHelper.DoDownload runs on the worker
            // thread, while the completion and progress handlers run back on the UI thread.
            BackgroundWorker backgroundWorker = new BackgroundWorker
                                                    {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            backgroundWorker.DoWork += DownloadHelper.DoDownload;
            backgroundWorker.RunWorkerCompleted += OnReadTrackpointsRunWorkerCompleted;
            backgroundWorker.ProgressChanged += OnWorkthreadProgressChanged;
            backgroundWorker.RunWorkerAsync(downloadHelperArgument);
        }

        /// <summary>
        /// Asks for whole logs, passing the checked TrackpointLog objects themselves.
        /// </summary>
        private void DoGeneration2LogDownload(List<TrackpointLog> logsToDownload)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker
                                                    {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            backgroundWorker.DoWork += DownloadHelper.DoDownload;
            backgroundWorker.RunWorkerCompleted += OnReadTrackpointsRunWorkerCompleted;
            backgroundWorker.ProgressChanged += OnWorkthreadProgressChanged;
            DownloadHelperArgument downloadHelperArgument =
                DownloadHelperArgument.DownloadTrackpointLogs(_programState.ConnectedDevice, logsToDownload);
            backgroundWorker.RunWorkerAsync(downloadHelperArgument);
        }

        /// <summary>
        /// Turns each checked log into a local-time TimePeriod from its StartTime to its EndTime,
        /// keeping the list order. Two checked logs become a two-element array.
        /// </summary>
        private void DoGeneration2RangeDownload(List<TrackpointLog> logsToDownload)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker
                                                    {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            backgroundWorker.DoWork += DownloadHelper.DoDownload;
            backgroundWorker.RunWorkerCompleted += OnReadTrackpointsRunWorkerCompleted;
            backgroundWorker.ProgressChanged += OnWorkthreadProgressChanged;
            TimePeriod[] timePeriods = new TimePeriod[logsToDownload.Count];
            for (int i = 0; i < logsToDownload.Count; ++i)
            {
                timePeriods[i] = new TimePeriod(logsToDownload[i].StartTime, logsToDownload[i].EndTime, DateTimeKind.Local);
            }
            DownloadHelperArgument downloadHelperArgument = DownloadHelperArgument.DownloadTimePeriod(_programState.ConnectedDevice, timePeriods);
            backgroundWorker.RunWorkerAsync(downloadHelperArgument);
        }

        /// <summary>
        /// Loads the command-line file into the shared state, then blocks in a modal file view
        /// until the user closes it.
        /// </summary>
        private void LoadVccFile()
        {
            _programState.Load(_commandLineFilename);
            FileViewForm fileViewForm = new FileViewForm();
            fileViewForm.ShowDialog();
        }

        /// <summary>
        /// Only the first device in the refreshed list is considered. The Count test comes first,
        /// so an empty list throws the ApplicationException rather than an index error. The
        /// exception is raised inside OnMainFormLoad.
        /// </summary>
        private void UpdateSC1Firmware()
        {
            ConnectedFtdiDevices connectedFtdiDevices = ConnectedFtdiDevices.Instance;
            connectedFtdiDevices.Refresh();
            if ((connectedFtdiDevices.Count == 0) || (connectedFtdiDevices[0].DeviceType != FtdiDeviceType.SC1V4_5))
            {
                throw new ApplicationException(
                    "A SC1 firmware update has been attempted from the command line without a SC1 attached to the PC.");
            }
            _programState.SetupNewlyConnectedDevice(connectedFtdiDevices[0], false);
            _programState.UpdateFirmware(_commandLineFilename);
        }

        /// <summary>
        /// Same steps as UpdateSC1Firmware, but the first device must be the SpeedPuckV1_0 device
        /// type.
        /// </summary>
        private void UpdateSpeedPuckFirmware()
        {
            ConnectedFtdiDevices connectedFtdiDevices = ConnectedFtdiDevices.Instance;
            connectedFtdiDevices.Refresh();
            if ((connectedFtdiDevices.Count == 0) || (connectedFtdiDevices[0].DeviceType != FtdiDeviceType.SpeedPuckV1_0))
            {
                throw new ApplicationException(
                    "A SpeedPuck firmware update has been attempted from the command line without a SpeedPuck attached to the PC.");
            }
            _programState.SetupNewlyConnectedDevice(connectedFtdiDevices[0], false);
            _programState.UpdateFirmware(_commandLineFilename);
        }

        /// <summary>
        /// Same steps as UpdateSC1Firmware, but the first device must be the ProStartV1_0 device
        /// type.
        /// </summary>
        private void UpdateProStartFirmware()
        {
            ConnectedFtdiDevices connectedFtdiDevices = ConnectedFtdiDevices.Instance;
            connectedFtdiDevices.Refresh();
            if ((connectedFtdiDevices.Count == 0) || (connectedFtdiDevices[0].DeviceType != FtdiDeviceType.ProStartV1_0))
            {
                throw new ApplicationException(
                    "A ProStart firmware update has been attempted from the command line without a ProStart attached to the PC.");
            }
            _programState.SetupNewlyConnectedDevice(connectedFtdiDevices[0], false);
            _programState.UpdateFirmware(_commandLineFilename);
        }

        /// <summary>
        /// Shows the message, the exception text and reconnection advice, but logs only the first
        /// two. It then drops the device and redraws, so the window returns to its no-device state.
        /// </summary>
        public void HandleConnectionError(string message, string exceptionMessage)
        {
            string messageToDisplay = String.Format("{0}\r\nDetails: {1}\r\n{2}", message, exceptionMessage,
                                                    "Make sure the batteries are in, disconnect and reconnect the USB cable and then try again.");
            string details = String.Format("{0}\r\nDetails: {1}", message, exceptionMessage);
            _logService.Error(details);
            MessageBox.Show(messageToDisplay, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            _programState.ClearDevice();
            RefreshUI();
        }

        /// <summary>
        /// Unlike HandleConnectionError, this keeps the device connected and only redraws.
        /// </summary>
        public void HandleLogsLoadError(string message, string exceptionMessage)
        {
            string details = String.Format("{0}\r\nDetails: {1}", message, exceptionMessage);
            _logService.Error(details);
            MessageBox.Show(details, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            RefreshUI();
        }

        /// <summary>
        /// The dialog always shows its own fixed text. The message argument goes only to the log.
        /// </summary>
        public void HandleConnectionErrorWithHelpLink(string message)
        {
            _logService.Error(message);
            MessageWithLinkForm messageWithLinkForm = new MessageWithLinkForm {Message = "Device was unresponsive. Unable to update firmware."};
            messageWithLinkForm.ShowDialog();
            _programState.ClearDevice();
            RefreshUI();
        }

        /// <summary>
        /// Firmware success ends the same way as a connection failure: the device is cleared, so it
        /// has to be detected again by the timer.
        /// </summary>
        public void HandleConnectionSuccess(string message)
        {
            _logService.Error(message);
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            _programState.ClearDevice();
            RefreshUI();
        }

        private void OnMainFormLoad(object sender, EventArgs e)
        {
            // Drawn before any command-line action, so any modal dialog that action opens sits
            // over a window that already matches the state.
            RefreshUI();
            _areFtdiDriversInstalled = ConnectedFtdiDevices.AreFtdiDriversInstalled;
            string ftdiDriversMessage = _areFtdiDriversInstalled
                                            ? "FTDI drivers detected."
                                            : "FTDI drivers not detected.";
            _logService.Trace(ftdiDriversMessage);
            _logService.Info(ftdiDriversMessage);
            // Options without a case here, None included, do nothing.
            switch (_commandLineOption)
            {
                case CommandLineOption.LoadVccFile:
                    LoadVccFile();
                    break;
                case CommandLineOption.UpdateSC1Firmware:
                    UpdateSC1Firmware();
                    break;
                case CommandLineOption.UpdateSpeedPuckFirmware:
                    UpdateSpeedPuckFirmware();
                    break;
                case CommandLineOption.UpdateProStartFirmware:
                    UpdateProStartFirmware();
                    break;
                case CommandLineOption.None:
                    break;
            }
            // Polling starts only after the command-line action has returned. When the drivers are
            // missing, the timer is never enabled, so devices are never picked up.
            deviceConnectedTimer.Enabled = _areFtdiDriversInstalled;
            _logService.Trace("Dorvenix Control Center started successfully");
            _logService.Info("Dorvenix Control Center started successfully");
        }

        private void OnMainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Another FormClosing handler may have cancelled the close. Settings are saved only
            // when the close will go ahead. This also persists MostRecentFirmwareDirectory, which
            // is set in OnUpdateFirmwareButtonClick.
            if (!e.Cancel)
            {
                // Save the application properties
                Properties.Settings.Default.Save();               
            }
        }

        private void OnMainFormClosed(object sender, FormClosedEventArgs e)
        {
            _logService.Trace("Dorvenix Control Center finished successfully");
            _logService.Info("Dorvenix Control Center finished successfully");
        }

        private void OnDeviceConnectedTimerTick(object sender, EventArgs e)
        {
            // Stopping the timer first means no new tick can be handled while RefreshDevice is
            // still running. Restarting afterwards places the next tick a full interval after it
            // returns. An exception from RefreshDevice leaves the timer stopped.
            deviceConnectedTimer.Stop();
            _programState.RefreshDevice();
            deviceConnectedTimer.Start();
        }

        private void OnOpenButtonClick(object sender, EventArgs e)
        {
            // CheckFileExists makes the dialog reject names that do not exist, so Load receives
            // only an existing path.
            OpenFileDialog openFileDialog = new OpenFileDialog
                                                {
                                                    Filter = FileExtensionHelper.GetFilterString(SupportedFile.Track, SupportedFile.AllFiles),
                                                    DefaultExt = FileExtensionHelper.GetDefaultExtension(SupportedFile.Track),
                                                    InitialDirectory = Properties.Settings.Default.MostRecentFileDirectory,
                                                    CheckFileExists = true,
                                                    Title = "Open"
                                                };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file view opens modally after Load returns and keeps this window blocked
                // until it is closed.
                _programState.Load(openFileDialog.FileName);
                FileViewForm fileViewForm = new FileViewForm();
                fileViewForm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the full four-part version, unlike the two-part window title, and the driver
        /// status found at load.
        /// </summary>
        private void OnAboutButtonClick(object sender, EventArgs e)
        {
            StringBuilder messageToDisplay = new StringBuilder();
            Version applicationVersionNo = Assembly.GetExecutingAssembly().GetName().Version;
            messageToDisplay.AppendFormat("Dorvenix Control Center (Version {0}.{1}.{2}, Revision {3})\r\n\r\n",
                                          applicationVersionNo.Major, applicationVersionNo.Minor,
                                          applicationVersionNo.Build, applicationVersionNo.Revision);
            messageToDisplay.AppendFormat("{0}\r\n\r\n",
                                          _areFtdiDriversInstalled ? "FTDI drivers detected." : "FTDI drivers not detected.");
            messageToDisplay.Append(
                "GPS Action Replay provided courtesy of Alex Porter\r\nhttp://www.track-viewer.example");
            MessageBox.Show(messageToDisplay.ToString(), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnDownloadButtonClick(object sender, EventArgs e)
        {
            // Device types with no case here do nothing on a click.
            switch (_programState.ConnectedDevice.DeviceType)
            {
                case DorvenixDeviceType.S10:
                    DoGeneration1Download();
                    // Same ordering rule as the generation 2 branch: this must be
                    // ReadingTrackpoints before the worker's first progress report is handled.
                    _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.ReadingTrackpoints;
                    break;
                case DorvenixDeviceType.SC1:
                case DorvenixDeviceType.SpeedPuck:
                case DorvenixDeviceType.ProStart:
                    // SC1, SpeedPuck and ProStart need at least one checked log. With none
                    // checked, only a warning is shown and no worker starts.
                    if (trackLogCheckedListBox.CheckedIndices.Count != 0)
                    {
                        List<TrackpointLog> logsToDownload = new List<TrackpointLog>();
                        // CheckedIndices come in ascending list order, so logsToDownload keeps the
                        // device's log order.
                        for (int i = 0; i < trackLogCheckedListBox.CheckedIndices.Count; ++i)
                        {
                            logsToDownload.Add(_programState.ConnectedDevice.TrackpointLogs[trackLogCheckedListBox.CheckedIndices[i]]);
                        }
                        // SC1 firmware below 2.3 downloads whole logs. Everything else
                        // downloads by time range. For example, firmware 2.2 goes to
                        // DoGeneration2LogDownload and 2.3 goes to DoGeneration2RangeDownload.
                        if ((_programState.ConnectedDevice.DeviceType == DorvenixDeviceType.SC1)
                            && (_programState.ConnectedDevice.FirmwareVersionNo < new VersionNo(2, 3)))
                        {
                            DoGeneration2LogDownload(logsToDownload);
                        }
                        else
                        {
                            DoGeneration2RangeDownload(logsToDownload);
                        }
                        // CurrentAction is set after RunWorkerAsync returns. This still works
                        // because BackgroundWorker raises ProgressChanged and RunWorkerCompleted
                        // through the UI message loop, which cannot run until this handler
                        // returns. OnWorkthreadProgressChanged throws for any action other than
                        // ReadingTrackpoints or UpdatingFirmware, so this value must be in place
                        // before the first progress report.
                        _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.ReadingTrackpoints;
                    }
                    else
                    {
                        MessageBox.Show("No track segments selected. Please select track segments.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        /// <summary>
        /// e.Error must be tested before e.Result, because reading Result on a failed worker
        /// throws. On failure, HandleConnectionError clears the device and redraws.
        /// </summary>
        private void OnReadTrackpointsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleConnectionError("Unable to download trackpoints.", e.Error.Message);
                return;
            }
            DownloadHelperResult result = e.Result as DownloadHelperResult;
            if (result == null)
            {
                throw new ArgumentException("RunWorkerCompletedEventArgs result is not the correct type.", "e");
            }
            // The downloaded points go to the shared state, and the modal file view then shows
            // them.
            _programState.EndTrackpointDownload(result.Trackpoints);
            FileViewForm fileViewForm = new FileViewForm();
            fileViewForm.ShowDialog();
        }

        /// <summary>
        /// The chosen settings form is shown modally and blocks this window until it closes.
        /// </summary>
        private void OnUpdateDeviceSettingsButtonClick(object sender, EventArgs e)
        {
            Form deviceSettingsForm;
            // The order of checks picks the settings form. SC1 needs a non-null FirmwareOption
            // of Basic or Full, and SpeedPuck needs the FtdiDevice family. Every other combination throws.
            if ((_programState.ConnectedDevice != null) &&
                (_programState.ConnectedDevice.DeviceFamily == DeviceFamily.FtdiDevice) &&
                (_programState.ConnectedDevice.DeviceType == DorvenixDeviceType.SC1) &&
                (_programState.ConnectedDevice.FirmwareOption != null) &&
                (_programState.ConnectedDevice.FirmwareOption.Value == FirmwareOption.Basic))
            {
                deviceSettingsForm = new BasicDeviceSettingsForm();
            }
            else if ((_programState.ConnectedDevice != null) &&
                     (_programState.ConnectedDevice.DeviceFamily == DeviceFamily.FtdiDevice) &&
                     (_programState.ConnectedDevice.DeviceType == DorvenixDeviceType.SC1) &&
                     (_programState.ConnectedDevice.FirmwareOption != null) &&
                     (_programState.ConnectedDevice.FirmwareOption.Value == FirmwareOption.Full))
            {
                deviceSettingsForm = new FullDeviceSettingsForm();
            }
            else if ((_programState.ConnectedDevice != null) &&
                     (_programState.ConnectedDevice.DeviceFamily == DeviceFamily.FtdiDevice) &&
                     (_programState.ConnectedDevice.DeviceType == DorvenixDeviceType.SpeedPuck))
            {
                deviceSettingsForm = new SpeedPuckDeviceSettingsForm();
                ((SpeedPuckDeviceSettingsForm) deviceSettingsForm).RefreshUI();
            }
            else
            {
                throw new ApplicationException("Unhandled firmware option.");
            }
            deviceSettingsForm.ShowDialog();
        }

        /// <summary>
        /// BackgorundWorker Completed Handler for writing device settings (i.e. Generation 2 devices only)
        /// </summary>
        public void OnWriteDeviceSettingsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed write clears the device through HandleConnectionError. A successful one
            // only returns the device to idle.
            if (e.Error != null)
            {
                HandleConnectionError("There was an error while writing the device settings.", e.Error.Message);
                return;
            }
            _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.None;
        }

        private void OnEraseAllButtonClick(object sender, EventArgs e)
        {
            // Anything other than OK on the confirmation leaves the device untouched.
            if (MessageBox.Show("Erase All Data on Device?", Application.ProductName, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // Erasing takes no parameters. The worker reports no progress, so
            // OnWorkthreadProgressChanged is never reached while ErasingTrackpoints.
            CommandParameters commandParameters = new CommandParametersNotRequired();
            BackgroundWorker backgroundWorker = new BackgroundWorker
                                                    {WorkerSupportsCancellation = false, WorkerReportsProgress = false};
            backgroundWorker.DoWork += CommandExecuteHelper.DoExecute;
            backgroundWorker.RunWorkerCompleted += OnEraseAllRunWorkerCompleted;
            CommandExecuteHelperArgument commandExecuteHelperArgument =
                new CommandExecuteHelperArgument(_programState.ConnectedDevice, CommandType.EraseTrackpoints,
                                                 commandParameters, true);
            backgroundWorker.RunWorkerAsync(commandExecuteHelperArgument);
            // Set after RunWorkerAsync. The completion handler that resets this to None is
            // dispatched through the message loop, so it cannot run before this line.
            _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.ErasingTrackpoints;
        }

        private void OnEraseAllRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleConnectionError("There was an error while erasing the tracks.", e.Error.Message);
                return;
            }
            // On success the cached logs are dropped and the device goes back to idle.
            _programState.ConnectedDevice.TrackpointLogs = null;
            _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.None;
        }

        private void OnUpdateFirmwareButtonClick(object sender, EventArgs e)
        {
            SupportedFile firmwareFileType;
            // Each supported device type picks the firmware file filter for the dialog. Any other
            // type throws before a dialog is shown.
            switch (_programState.ConnectedDevice.DeviceType)
            {
                case DorvenixDeviceType.SC1:
                    firmwareFileType = SupportedFile.Sc1Firmware;
                    break;
                case DorvenixDeviceType.SpeedPuck:
                    firmwareFileType = SupportedFile.SpeedPuckFirmware;
                    break;
                case DorvenixDeviceType.ProStart:
                    firmwareFileType = SupportedFile.ProStartFirmware;
                    break;
                default:
                    throw new ApplicationException("Unhandled connected device for firmware update.");
            }
            OpenFileDialog openFileDialog = new OpenFileDialog
                                                {
                                                    Filter =
                                                        FileExtensionHelper.GetFilterString(
                                                            firmwareFileType, SupportedFile.AllFiles),
                                                    DefaultExt =
                                                        FileExtensionHelper.GetDefaultExtension(
                                                            firmwareFileType),
                                                    InitialDirectory =
                                                        Properties.Settings.Default.MostRecentFirmwareDirectory,
                                                    CheckFileExists = true,
                                                    Title = "Select Firmware"
                                                };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The folder is remembered as soon as a file is picked, even if the user then cancels
            // the confirmation below.
            Properties.Settings.Default.MostRecentFirmwareDirectory = Path.GetDirectoryName(openFileDialog.FileName);
            // The file path goes into the confirmation text, so the user sees exactly which file
            // will be flashed.
            if (MessageBox.Show(
                String.Format("Firmware update will erase all previously recorded GPS data on your device.  " +
                              "Are you sure you would like to update the firmware with the following file? {0}",
                              openFileDialog.FileName),
                Application.ProductName,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            _programState.UpdateFirmware(openFileDialog.FileName);
        }

        public void OnUpdateFirmwareRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // An unresponsive device is recognized by an exact match on the exception message
                // against Connection.ResponseErrorMessage. Any other error, or any other exception
                // type, gets the generic connection error.
                if ((e.Error is ConnectionException) && (e.Error.Message == FirmwareLib.Connection.ResponseErrorMessage))
                {
                    HandleConnectionErrorWithHelpLink("Device was unresponsive. Unable to update firmware.");
                }
                else
                {
                    HandleConnectionError("There was an error while updating firmware.", e.Error.Message);
                }
                return;
            }
            // Success also ends in ClearDevice and a redraw, through HandleConnectionSuccess.
            HandleConnectionSuccess("Firmware successfully updated. Please disconnect, power - cycle, and reconnect the device to insure proper function.");
        }

        /// <summary>
        /// Both download paths and the firmware update share this handler. The message depends on
        /// CurrentAction, not on which worker sent the report.
        /// </summary>
        public void OnWorkthreadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only a BackgroundWorker sender is accepted. The handler is meant to be wired to a
            // worker's ProgressChanged event.
            if (!(sender is BackgroundWorker))
            {
                throw new InvalidOperationException("Sender must be a background worker.");
            }
            // Only ReadingTrackpoints and UpdatingFirmware may report progress. Any other
            // CurrentAction, including None, throws, so a new worker with WorkerReportsProgress
            // enabled needs its own case here.
            switch (_programState.ConnectedDevice.CurrentAction)
            {
                case ConnectedDeviceAction.ReadingTrackpoints:
                    // Switches from marquee to a filling bar. A report of 42 shows "Downloading
                    // Track 42% Complete..." with the bar at 42.
                    RefreshStatusBar(String.Format("Downloading Track {0}% Complete...", e.ProgressPercentage),
                                     ProgressBarStyle.Blocks);
                    break;
                case ConnectedDeviceAction.UpdatingFirmware:
                    RefreshStatusBar(String.Format("Updating Firmware {0}% Complete...", e.ProgressPercentage),
                                     ProgressBarStyle.Blocks);
                    break;
                default:
                    throw new InvalidOperationException("Invalid mode for calling ProgressChanged.");
            }
            // A ToolStripProgressBar has a default range of 0 to 100, so a percentage outside that
            // range makes this assignment throw.
            progressBar.Value = e.ProgressPercentage;
        }
    }
}
