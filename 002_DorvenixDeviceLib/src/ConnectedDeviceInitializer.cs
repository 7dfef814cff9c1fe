/*
 * Runs a connected device through a chain of reads (user information, device settings, trackpoint
 * logs) and hands the collected results back to the device. InitializeDevice picks a starting
 * point from the device type and firmware, then DoNextInitializationStep advances the shared step
 * field one member at a time. Each read runs on a BackgroundWorker, and its completion handler
 * stores the result or an error and calls DoNextInitializationStep again, so control alternates
 * between an asynchronous read and its handler. Once a failure is recorded or the step reaches
 * FullyInitialized, the device is finished and DeviceInitializationComplete is raised. Each
 * instance serves a single run, since InitializeDevice only proceeds from Uninitialized and
 * nothing resets the step.
 */
using System;
using System.Collections.Generic;
using Dorvenix.FirmwareLib;
using Dorvenix;
using Dorvenix.Log;

namespace Dorvenix.DeviceLib
{
    public class ConnectedDeviceInitializer
    {
        /// <summary>
        /// Fetched once from the factory at construction; every progress message below is written
        /// to it twice, as Trace and as Info.
        /// </summary>
        private readonly LogService _logService;
        /// <summary>
        /// Raised when the sequence ends, whether it succeeded or not, with the device, the step
        /// error (null on success) and any log error reported by the trackpoint download.
        /// </summary>
        public event EventHandler<ConnectedDeviceInitializationCompleteEventArgs> DeviceInitializationComplete;
        //// members
        private ConnectedDeviceInitializationSequence _currentInitializationStep;
        /// <summary>
        /// The device being initialized; its CurrentAction is updated before each read and reset to
        /// None at the end.
        /// </summary>
        private readonly ConnectedDevice _deviceToInitialize;
        //// Initialization results
        private Record _userInformationRecord;
        /// <summary>
        /// Stays null when the settings step is skipped or fails, and is passed to
        /// FinishInitialization as it stands.
        /// </summary>
        private Record _deviceSettingsRecord;
        /// <summary>
        /// Filled only by a successful trackpoint download; otherwise it remains null.
        /// </summary>
        private List<Record> _trackpointLogs;
        /// <summary>
        /// The first failure stops the chain, because DoNextInitializationStep only advances while
        /// this is null.
        /// </summary>
        private ConnectedDeviceInitializationException _error;
        /// <summary>
        /// A problem reported inside a successful trackpoint download; it does not halt the
        /// sequence and only travels in the completion event args.
        /// </summary>
        private Exception _logError;
        
        /// <summary>
        /// Initializes a new instance of the ConnectedDeviceInitializer class.
        /// </summary>
        /// <param name="deviceToInitialize">Specify ConnectedDevice object.</param>
        public ConnectedDeviceInitializer(ConnectedDevice deviceToInitialize) :
            this(deviceToInitialize, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectedDeviceInitializer class.
        /// </summary>
        /// <param name="deviceToInitialize">Specify ConnectedDevice object.</param>
        /// <param name="initializeUserInformation">Set true to initialize user information.</param>
        public ConnectedDeviceInitializer(ConnectedDevice deviceToInitialize, bool initializeUserInformation)
        {
            // The one-argument constructor passes true here, so by default user information is
            // read.
            _logService = LogServiceFactory.Instance();
            _deviceToInitialize = deviceToInitialize;
            InitializeUserInformation = initializeUserInformation;
            // The device is told initialization has started before any read is requested, and it
            // is later closed with FinishInitialization.
            deviceToInitialize.StartInitialization();
        }

        /// <summary>
        /// Get if user information should be read during initialization.
        /// </summary>
        public bool InitializeUserInformation { get; private set; }

        /// <summary>
        /// Start to initialize device.
        /// </summary>
        public void InitializeDevice()
        {
            // A new instance holds the enum's default value, so this guard passes only if that
            // default is Uninitialized; a second call on the same instance throws.
            if (_currentInitializationStep != ConnectedDeviceInitializationSequence.Uninitialized)
            {
                throw new InvalidOperationException("Cannot initialize device unless it is uninitialized.");
            }

            // Any error left from an earlier attempt is cleared, otherwise the first check in
            // DoNextInitializationStep would block every step.
            _error = null;
            _logService.Trace(string.Format("Start to initialize {0} device...", _deviceToInitialize.DeviceType));
            _logService.Info(string.Format("Start to initialize {0} device...", _deviceToInitialize.DeviceType));

            // The device type sets the starting point: S10, or a supported type without a firmware
            // version, jumps straight to FullyInitialized, while the others stay at Uninitialized
            // so the first advance reaches the first read.
            switch (_deviceToInitialize.DeviceType)
            {
                // For an S10 the step becomes FullyInitialized, so DoNextInitializationStep skips
                // its advance block and completes synchronously, raising the event before
                // InitializeDevice returns.
                case DorvenixDeviceType.S10:
                    _logService.Trace(string.Format("{0} device not require initialization.", _deviceToInitialize.DeviceType));
                    _logService.Info(string.Format("{0} device not require initialization.", _deviceToInitialize.DeviceType));
                    _currentInitializationStep = ConnectedDeviceInitializationSequence.FullyInitialized;
                    break;
                case DorvenixDeviceType.SC1:
                case DorvenixDeviceType.SpeedPuck:
                case DorvenixDeviceType.ProStart:
                    // Without a firmware version these types are treated like the S10 and finish
                    // at once with no reads.
                    if (_deviceToInitialize.FirmwareVersionNo == null)
                    {
                        _logService.Trace(string.Format("Cannot initialize {0} device because it has not firmware version.", _deviceToInitialize.DeviceType));
                        _logService.Info(string.Format("Cannot initialize {0} device because it has not firmware version.", _deviceToInitialize.DeviceType));
                        _currentInitializationStep = ConnectedDeviceInitializationSequence.FullyInitialized;
                    }
                    break;
                default:
                    // Any other device type throws before any worker is started or the completion
                    // event is raised.
                    throw new InvalidOperationException("Unhandled device type.");
            }

            // Starts the chain; for device types that need reads, this returns once the first
            // worker is started and the rest continues in the completion handlers.
            DoNextInitializationStep();
        }

        /// <summary>
        /// Do following initialization steps.
        /// </summary>
        private void DoNextInitializationStep()
        {
            // Both conditions must hold to move on: no recorded failure and not already at the
            // final step.
            if (_error == null &&
                _currentInitializationStep != ConnectedDeviceInitializationSequence.FullyInitialized)
            {
                // Moves to the next enum member; the switch below decides whether that step runs a
                // read or is skipped.
                _currentInitializationStep++;

                switch (_currentInitializationStep)
                {
                    case ConnectedDeviceInitializationSequence.FullyInitialized:
                        break;

                    case ConnectedDeviceInitializationSequence.ReadUserInformation:
                        // When false, the step is skipped and the method recurses at once to
                        // consider the next step.
                        if (InitializeUserInformation)
                        {
                            ReadUserInformation();
                        }
                        else
                        {
                            _logService.Trace(string.Format("{0} device not require user information reading", _deviceToInitialize.DeviceType));
                            _logService.Info(string.Format("{0} device not require user information reading", _deviceToInitialize.DeviceType));
                            DoNextInitializationStep();
                        }
                        break;

                    case ConnectedDeviceInitializationSequence.ReadDeviceSettings:
                        // Settings are read for every SpeedPuck, but for an SC1 only on the
                        // current firmware with the Full or Basic option. ProStart
                        // never reads them.
                        if ((_deviceToInitialize.DeviceType == DorvenixDeviceType.SC1 &&
                            _deviceToInitialize.FirmwareVersionNo == VersionNo.CurrentSC1FirmwareVersion &&
                            (_deviceToInitialize.FirmwareOption == FirmwareLib.Generation2.FirmwareOption.Full ||
                            _deviceToInitialize.FirmwareOption == FirmwareLib.Generation2.FirmwareOption.Basic)) ||
                            _deviceToInitialize.DeviceType == DorvenixDeviceType.SpeedPuck)
                        {
                            ReadDeviceSettings();
                        }
                        else
                        {
                            _logService.Trace(string.Format(
                                "{0} device with firmware {1} not require reading of device settings",
                                _deviceToInitialize.DeviceType, _deviceToInitialize.FirmwareVersionNo));
                            _logService.Info(string.Format(
                                "{0} device with firmware {1} not require reading of device settings",
                                _deviceToInitialize.DeviceType, _deviceToInitialize.FirmwareVersionNo));
                            DoNextInitializationStep();
                        }
                        break;

                    // Trackpoint logs are read for every device type that reaches this step, with
                    // no condition.
                    case ConnectedDeviceInitializationSequence.ReadTrackpointLogs:
                        ReadTrackpointLogs();
                        break;

                    default:
                        // Reached only if the increment lands on a member not handled above.
                        throw new InvalidOperationException("Unhandled initialization state.");
                }
            }

            // Completion runs either after a failure or when the final step is reached, including
            // the synchronous S10 and missing-firmware cases.
            if (_error != null ||
                _currentInitializationStep == ConnectedDeviceInitializationSequence.FullyInitialized)
            {
                // Cleared before finishing so the device no longer reports a read in progress.
                _deviceToInitialize.CurrentAction = ConnectedDeviceAction.None;
                try
                {
                    // The success flag is true only when no step failed; records from skipped
                    // steps are passed as null.
                    _deviceToInitialize.FinishInitialization(_error == null,
                         _userInformationRecord, _deviceSettingsRecord, _trackpointLogs);
                }
                catch (Exception exc)
                {
                    // A failure while finishing is recorded against FullyInitialized and delivered
                    // through the event args, not rethrown.
                    _error = new ConnectedDeviceInitializationException(
                        ConnectedDeviceInitializationSequence.FullyInitialized, exc);
                }
                _logService.Trace(string.Format("{0} device was initialized successfully", _deviceToInitialize.DeviceType));
                _logService.Info(string.Format("{0} device was initialized successfully", _deviceToInitialize.DeviceType));
                // The null-conditional invoke lets the sequence end quietly when no handler is
                // attached.
                DeviceInitializationComplete?.Invoke(this, 
                    new ConnectedDeviceInitializationCompleteEventArgs(_deviceToInitialize, _error,_logError));
            }// if
        }

        /// <summary>
        /// Read user information.
        /// </summary>
        private void ReadUserInformation()
        {
            _logService.Trace("Start to read user information...");
            _logService.Info("Start to read user information...");
            // The read needs no parameters, so an empty parameter object is sent.
            var commandParameters = new CommandParametersNotRequired();
            var worker = new System.ComponentModel.BackgroundWorker()
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false,
            };
            // CommandExecuteHelper.DoExecute does the read on the worker thread; the completed
            // handler then continues the chain.
            worker.DoWork += CommandExecuteHelper.DoExecute;
            worker.RunWorkerCompleted += ReadUserInformation_RunWorkerCompleted;

            var argument = new CommandExecuteHelperArgument(_deviceToInitialize,
                CommandType.ReadUserInformation, commandParameters, true);
            // CurrentAction is set before the worker starts so observers see the device busy for
            // the whole read.
            _deviceToInitialize.CurrentAction = ConnectedDeviceAction.ReadingUserInformation;
            worker.RunWorkerAsync(argument);
        }

        /// <summary>
        /// Called when read user information is completed.
        /// </summary>
        private void ReadUserInformation_RunWorkerCompleted(object sender,
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failed read is stored in _error, which makes the following
            // DoNextInitializationStep call skip the remaining steps and finish the device.
            if (e.Error != null)
            {
                _error = new ConnectedDeviceInitializationException(
                    ConnectedDeviceInitializationSequence.ReadUserInformation, e.Error);
                _logService.Trace(string.Format("User information reading is failed. {0}", e.Error.Message));
                _logService.Info(string.Format("User information reading is failed. {0}", e.Error.Message));
            }
            else
            {
                var result = e.Result as CommandExecuteHelperResult;
                if (result == null)
                {
                    // A missing or wrongly typed result is thrown out of the completion handler,
                    // not stored in _error, so DoNextInitializationStep is not called for this
                    // run.
                    throw new ArgumentException(
                        "RunWorkerCompletedEventArgs result is not the correct type.", "e");
                }
                _userInformationRecord = result.Record;
                _logService.Trace("User information was read successfully");
                _logService.Info("User information was read successfully");
            }

            // Called on both branches, so a successful read advances and a failed one reaches the
            // completion block.
            DoNextInitializationStep();
        }

        /// <summary>
        /// Start to read Trackpoint logs.
        /// </summary>
        private void ReadTrackpointLogs()
        {
            _logService.Trace("Start to read trackpoint logs...");
            _logService.Info("Start to read trackpoint logs...");
            var worker = new System.ComponentModel.BackgroundWorker()
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false,
            };
            // Unlike the two command reads, the trackpoint logs are fetched by a separate download
            // helper keyed only by the device's serial number.
            worker.DoWork += DownloadLogWorkerHelper.DoDownload;
            worker.RunWorkerCompleted += ReadTrackpointLogs_RunWorkerCompleted;

            // Only the serial number is handed to the download helper, not the device object.
            var argument = new DownloadLogWorkerHelper.Argument(_deviceToInitialize.SerialNo);
            _deviceToInitialize.CurrentAction = ConnectedDeviceAction.ReadingTrackpointLogs;
            worker.RunWorkerAsync(argument);
        }

        /// <summary>
        /// Called when trackpoint log reading is completed.
        /// </summary>
        private void ReadTrackpointLogs_RunWorkerCompleted(object sender, 
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _error = new ConnectedDeviceInitializationException(
                    ConnectedDeviceInitializationSequence.ReadTrackpointLogs, e.Error);
                _logService.Trace(string.Format("Trackpoint logs reading is failed. {0}", e.Error.Message));
                _logService.Info(string.Format("Trackpoint logs reading is failed. {0}", e.Error.Message));
            }
            else
            {
                var result = e.Result as DownloadLogWorkerHelper.Result;
                if (result == null)
                {
                    throw new ArgumentException(
                        "RunWorkerCompletedEventArgs result is not the correct type.", "e");
                }
                // A log error reported here does not set _error, so the sequence still counts as
                // successful when finishing.
                _logError = result.LogError;
                // Stored as returned by the download and passed to FinishInitialization unchanged.
                _trackpointLogs = result.Logs;
                _logService.Trace("Trackpoint logs was read successfully");
                _logService.Info("Trackpoint logs was read successfully");
            }

            DoNextInitializationStep();
        }

        /// <summary>
        /// Start to read device settings.
        /// </summary>
        private void ReadDeviceSettings()
        {
            _logService.Trace("Start to read device settings...");
            _logService.Info("Start to read device settings...");
            // Same command pattern as the user information read, differing only in command type,
            // device action and completion handler.
            var commandParameters = new CommandParametersNotRequired();
            var worker = new System.ComponentModel.BackgroundWorker()
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false,
            };
            worker.DoWork += CommandExecuteHelper.DoExecute;
            worker.RunWorkerCompleted += ReadDeviceSettings_RunWorkerCompleted;

            var argument = new CommandExecuteHelperArgument(_deviceToInitialize,
                CommandType.ReadDeviceSettings, commandParameters, true);
            _deviceToInitialize.CurrentAction = ConnectedDeviceAction.ReadingDeviceSettings;
            worker.RunWorkerAsync(argument);
        }

        /// <summary>
        /// Called when read device settings is completed.
        /// </summary>
        private void ReadDeviceSettings_RunWorkerCompleted(object sender,
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failure here stops the trackpoint read as well, because the next step runs only
            // while _error is null.
            if (e.Error != null)
            {
                _error = new ConnectedDeviceInitializationException(
                    ConnectedDeviceInitializationSequence.ReadDeviceSettings, e.Error);
                _logService.Trace(string.Format("Device settings reading is failed. {0}", e.Error.Message));
                _logService.Info(string.Format("Device settings reading is failed. {0}", e.Error.Message));
            }
            else
            {
                var result = e.Result as CommandExecuteHelperResult;
                if (result == null)
                {
                    throw new ArgumentException(
                        "RunWorkerCompletedEventArgs result is not the correct type.", "e");
                }
                // Only a successful settings read fills this record; otherwise it stays null for
                // FinishInitialization.
                _deviceSettingsRecord = result.Record;
                _logService.Trace("Device settings was read successfully");
                _logService.Info("Device settings was read successfully");
            }

            // Advances to the trackpoint step on success, or goes straight to the completion block
            // after a failure.
            DoNextInitializationStep();
        }
    }
}
