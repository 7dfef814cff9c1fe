/*
 * Represents one attached device. Create opens an FTDI connection, classifies the device by the
 * connection's runtime type and captures its serial number, versions, firmware option and power
 * state. Initialization has two steps: StartInitialization marks it as in progress, and
 * FinishInitialization loads user information, settings and trackpoint logs from records, then
 * sets the final status. The DeviceSettings setter ties each settings subtype to a device type and
 * firmware option, and that check also applies to settings loaded during initialization. Changing
 * CurrentAction raises an event, and LogConnectedDeviceParams writes a multi-line snapshot of the
 * state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Dorvenix.FirmwareLib;

using Dorvenix.CoreLib;

using Dorvenix.FtdiLib;

using Dorvenix.Log;
using System.Text;
using FirmwareOption = Dorvenix.FirmwareLib.Generation2.FirmwareOption;

namespace Dorvenix.DeviceLib
{
    public class ConnectedDevice
    {
        /// <summary>
        /// Backing field for CurrentAction. The event raiser reads it after it has been updated.
        /// </summary>
        private ConnectedDeviceAction _currentAction;
        /// <summary>
        /// Backing field for DeviceSettings. Written only with null or with a value that passed the
        /// setter's type check.
        /// </summary>
        private DeviceSettings _deviceSettings;

        /// <summary>
        /// Raised synchronously from the CurrentAction setter, and only when the value actually
        /// changes.
        /// </summary>
        public event EventHandler<ConnectedDeviceCurrentActionChangedEventArgs> ConnectedDeviceCurrentActionChanged;

        /// <summary>
        /// Throws ArgumentException for a null or empty serial number. firmwareOption is null for
        /// devices whose connection reports none.
        /// </summary>
        public ConnectedDevice(DeviceFamily deviceFamily, string serialNo, DorvenixDeviceType dorvenixDeviceType,
            VersionNo hardwareVersionNo, VersionNo firmwareVersionNo, FirmwareOption? firmwareOption, bool isPowered)
        {
            DeviceFamily = deviceFamily;
            if (string.IsNullOrEmpty(serialNo))
                throw new ArgumentException("Invalid serial number.", "serialNo");
            SerialNo = serialNo;
            DeviceType = dorvenixDeviceType;
            HardwareVersionNo = hardwareVersionNo;
            FirmwareVersionNo = firmwareVersionNo;
            FirmwareOption = firmwareOption;
            IsPowered = isPowered;
        }

        public ConnectedDeviceAction CurrentAction
        {
            get { return _currentAction; }
            set
            {
                // Skipping equal values means handlers see no repeats: setting the same action
                // twice raises one event.
                if (_currentAction == value)
                    return;
                _currentAction = value;
                OnConnectedDeviceCurrentActionChanged();
            }
        }

        /// <summary>
        /// Changed only by StartInitialization and FinishInitialization. Before either runs, it
        /// holds the enum's default value.
        /// </summary>
        public ConnectedDeviceInitializationStatus InitializationStatus { get; private set; }
        public DeviceFamily DeviceFamily { get; }
        public UserInformation UserInformation { get; set; }

        public DeviceSettings DeviceSettings
        {
            get { return _deviceSettings; }
            set
            {
                // Null always passes and clears the settings. Otherwise the runtime subtype
                // decides the rule. For example, BasicDeviceSettings on an SC-1 whose option is
                // Full throws ArgumentException and keeps the old settings.
                if (value != null)
                {
                    if (value is FullDeviceSettings)
                    {
                        // Fails when the device is not an SC-1, the option is null, or the option
                        // is anything but Full.
                        if (DeviceType != DorvenixDeviceType.SC1
                            || (!FirmwareOption.HasValue || FirmwareOption.Value != FirmwareLib.Generation2.FirmwareOption.Full))
                            throw new ArgumentException(
                                string.Format(
                                    "Device settings of type {0} can only be applied to an SC-1 device type with the full firmware option.",
                                    value.GetType().FullName));
                    }
                    else if (value is BasicDeviceSettings)
                    {
                        if (DeviceType != DorvenixDeviceType.SC1
                            || (!FirmwareOption.HasValue || FirmwareOption.Value != FirmwareLib.Generation2.FirmwareOption.Basic))
                            throw new ArgumentException(
                                string.Format(
                                    "Device settings of type {0} can only be applied to an SC-1 device type with the basic firmware option.",
                                    value.GetType().FullName));
                    }
                    else if (value is SpeedPuckDeviceSettings)
                    {
                        // SpeedPuck settings check only the device type, not the firmware option.
                        if (DeviceType != DorvenixDeviceType.SpeedPuck)
                            throw new ArgumentException(
                                string.Format("Device settings of type {0} can only be applied to a SpeedPuck device type.",
                                    value.GetType().FullName));
                    }
                    else
                    {
                        // Any other DeviceSettings subtype is refused, so a new subtype needs its
                        // own branch here and in LogDeviceSettings.
                        throw new ArgumentException(string.Format("Unhandled device settings type: {0}", value.GetType().FullName));
                    }
                }
                _deviceSettings = value;
            }
        }

        /// <summary>
        /// Replaced with a new list on successful initialization. It may be null before that, which
        /// LogConnectedDeviceParams counts as zero logs.
        /// </summary>
        public List<TrackpointLog> TrackpointLogs { get; set; }
        public string SerialNo { get; }
        public DorvenixDeviceType DeviceType { get; }
        public VersionNo HardwareVersionNo { get; }
        public VersionNo FirmwareVersionNo { get; }
        public FirmwareOption? FirmwareOption { get; }
        public bool IsPowered { get; }

        /// <summary>
        /// Builds a display name from the device type and serial number, falling back to "Unknown
        /// Device" for unlisted types.
        /// </summary>
        public override string ToString()
        {
            string returnValue;
            switch (DeviceType)
            {
                case DorvenixDeviceType.S10:
                    returnValue = string.Format("Dorvenix S10 ({0})", SerialNo);
                    break;
                case DorvenixDeviceType.SC1:
                    returnValue = string.Format("Dorvenix SC-1 ({0})", SerialNo);
                    break;
                case DorvenixDeviceType.SpeedPuck:
                    returnValue = string.Format("Dorvenix SpeedPuck ({0})", SerialNo);
                    break;
                case DorvenixDeviceType.ProStart:
                    returnValue = string.Format("Dorvenix ProStart ({0})", SerialNo);
                    break;
                default:
                    returnValue = string.Format("Unknown Device ({0})", SerialNo);
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Only changes the status; it does not clear settings, user information or logs from an
        /// earlier run.
        /// </summary>
        public void StartInitialization()
        {
            InitializationStatus = ConnectedDeviceInitializationStatus.Initializing;
        }

        /// <summary>
        /// The connection exists only inside the using block, so every value needed later is copied
        /// into the new instance before the connection is disposed.
        /// </summary>
        public static ConnectedDevice Create(ConnectedFtdiDevice connectedDevice)
        {
            ConnectedDevice returnValue;

            using (Connection connection = ConnectionFactory.GetConnection(connectedDevice))
            {
                connection.Open();
                // Throws if Open returns without the connection open, so nothing is read from a
                // closed connection.
                if (!connection.IsOpen)
                    throw new InvalidOperationException("Connection is not open.");

                DorvenixDeviceType deviceType;

                // The tests run in order and the first matching connection type decides the device
                // type. An unmatched type throws InvalidOperationException.
                if (connection is FirmwareLib.Generation2.SC1.Connection)
                    deviceType = DorvenixDeviceType.SC1;
                else if (connection is FirmwareLib.Generation2.SpeedPuck.Connection)
                    deviceType = DorvenixDeviceType.SpeedPuck;
                else if (connection is FirmwareLib.Generation2.ProStart.Connection)
                    deviceType = DorvenixDeviceType.ProStart;
                else if (connection is FirmwareLib.Generation1.Connection)
                    deviceType = DorvenixDeviceType.S10;
                else
                    throw new InvalidOperationException("Unknown device type.");

                // Read while the connection is still open. IsPowered has no setter, so the value
                // is fixed for the life of the object.
                bool isPowered = connection.CheckIfPowered();

                // Only Generation2 connections supply a firmware option. For others it stays null,
                // which makes the DeviceSettings setter reject Full and Basic settings.
                FirmwareOption? firmwareOption = null;
                var generation2Connection = connection as FirmwareLib.Generation2.Connection;
                if (generation2Connection != null)
                    firmwareOption = generation2Connection.FirmwareOption;

                // DeviceFamily is always FtdiDevice on this path.
                returnValue = new ConnectedDevice(DeviceFamily.FtdiDevice, connection.SerialNo, deviceType,
                    connection.HardwareVersionNo, connection.FirmwareVersionNo, firmwareOption, isPowered);
            }
            return returnValue;
        }

        /// <summary>
        /// Collects the whole snapshot in one StringBuilder and writes it once to Trace and once to
        /// Info, so the lines stay together in each log.
        /// </summary>
        public void LogConnectedDeviceParams(LogService logService)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Connected Device parameters:");

            sb.AppendLine($"\tDevice family: {DeviceFamily}");
            sb.AppendLine($"\tDevice type: {DeviceType}");
            sb.AppendLine($"\tHardware: {HardwareVersionNo}");
            sb.AppendLine($"\tFirmware: {FirmwareVersionNo}");
            // A null option prints as an empty value instead of failing on the cast.
            string firmwareOption = FirmwareOption != null ? ((FirmwareOption)FirmwareOption).ToString() : string.Empty;
            sb.AppendLine($"\tFirmware option: {firmwareOption}");
            sb.AppendLine($"\tSerial no: {SerialNo}");
            sb.AppendLine($"\tIs powered: {IsPowered}");
            sb.AppendLine($"\tInitialization status: {InitializationStatus}");
            // A null list counts as zero logs.
            int trackPointLogCount = TrackpointLogs?.Count ?? 0;
            sb.AppendLine($"\tTrackpoint logs count: {trackPointLogCount}");

            LogDeviceSettings(sb, DeviceSettings);
            LogUserInformation(sb);

            logService.Trace(sb.ToString());
            logService.Info(sb.ToString());
        }

        #region Internal methods

        /// <summary>
        /// On success, the records are loaded before the status becomes Initialized. If loading
        /// throws, the status becomes InitializationError and the exception is rethrown. Values
        /// loaded before the throw stay set: UserInformation survives a settings record that the
        /// setter rejects. On failure, the records are ignored.
        /// </summary>
        internal void FinishInitialization(bool wasInitializationSuccessful, Record userInformationRecord,
            Record deviceSettingsRecord, List<Record> trackpointLogRecords)
        {
            if (wasInitializationSuccessful)
            {
                try
                {
                    LoadInitializationRecords(userInformationRecord, deviceSettingsRecord, trackpointLogRecords);
                    InitializationStatus = ConnectedDeviceInitializationStatus.Initialized;
                }
                catch
                {
                    InitializationStatus = ConnectedDeviceInitializationStatus.InitializationError;
                    throw;
                }
            }
            else
            {
                InitializationStatus = ConnectedDeviceInitializationStatus.InitializationError;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Null user and settings records leave the current values untouched. TrackpointLogs is
        /// always replaced, and is empty when no records come in.
        /// </summary>
        private void LoadInitializationRecords(Record userInformationRecord, Record deviceSettingsRecord,
            List<Record> trackpointLogRecords)
        {
            if (userInformationRecord != null)
                UserInformation = UserInformationHelper.Create(userInformationRecord);

            // Assigns through the DeviceSettings property, so a record whose subtype does not
            // match the device throws ArgumentException here.
            if (deviceSettingsRecord != null)
                DeviceSettings = DeviceSettings.Create(deviceSettingsRecord);

            TrackpointLogs = new List<TrackpointLog>();
            if (trackpointLogRecords != null)
            {
                foreach (Record logRecord in trackpointLogRecords)
                {
                    TrackpointLog log = TrackpointLogHelper.CreateFromRecord(logRecord);
                    TrackpointLogs.Add(log);
                }
                // Reverses the record order in place: records A, B, C become logs C, B, A.
                TrackpointLogs.Reverse();
            }
        }

        private void OnConnectedDeviceCurrentActionChanged()
        {
            // With no subscribers the delegate is null, and Invoke on it would throw
            // NullReferenceException.
            if (ConnectedDeviceCurrentActionChanged == null)
                return;
            // Reads _currentAction after the setter has stored it, so handlers get the new value.
            ConnectedDeviceCurrentActionChangedEventArgs eventArgs =
                new ConnectedDeviceCurrentActionChangedEventArgs(_currentAction);
            ConnectedDeviceCurrentActionChanged.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Branches in the same order as the DeviceSettings setter. A null value logs "empty", and
        /// an unknown subtype logs its full type name.
        /// </summary>
        private void LogDeviceSettings(StringBuilder sb, DeviceSettings deviceSettings)
        {
            if (deviceSettings == null)
            {
                sb.AppendLine("\tDevice settings: empty");
                return;
            }

            sb.AppendLine("\tDevice settings: ");
            if (deviceSettings is FullDeviceSettings ds)
            {
                // Mode flags and the start sequence go through the formatters below; other values
                // use their default string form.
                sb.AppendLine($"\t\tEnabled modes: {GetDeviceModeString(ds.EnabledModes)}");
                sb.AppendLine($"\t\tTimer expired mode: {GetDeviceModeString(ds.TimerExpiredMode)}");
                sb.AppendLine($"\t\tStartline expired mode: {GetDeviceModeString(ds.StartlineExpiredMode)}");
                sb.AppendLine($"\t\tRecord mode: {ds.RecordMode}");
                sb.AppendLine($"\t\tDeclination: {ds.Declination}");
                sb.AppendLine($"\t\tStart sequence: {GetStartSequenceString(ds.StartSequence)}");

                sb.AppendLine($"\t\tIs timeout lock enabled: {ds.IsTimeoutLockEnabled}");
                sb.AppendLine($"\t\tTimeout lock value: {ds.TimeoutLockValue}");
                sb.AppendLine($"\t\tIs speed lock enabled: {ds.IsSpeedLockEnabled}");
                sb.AppendLine($"\t\tSpeed lock value: {ds.SpeedLockValue}");

                sb.AppendLine($"\t\tIs beep enabled: {ds.IsBeepEnabled}");
                sb.AppendLine($"\t\tSpeed unit of measurement: {ds.SpeedUnitOfMeasurement}");
                sb.AppendLine($"\t\tDamping option: {ds.Damping}");
            }
            else if (deviceSettings is BasicDeviceSettings bds)
            {
                sb.AppendLine($"\t\tIs speed lock enabled: {bds.IsSpeedLockEnabled}");
                sb.AppendLine($"\t\tSpeed lock value: {bds.SpeedLockValue}");
                sb.AppendLine($"\t\tDeclination: {bds.Declination}");
                sb.AppendLine($"\t\tSpeed unit of measurement: {bds.SpeedUnitOfMeasurement}");
            }
            else if (deviceSettings is SpeedPuckDeviceSettings sp)
            {
                sb.AppendLine($"\t\tRecord mode: {sp.RecordMode}");
                sb.AppendLine($"\t\tDeclination: {sp.Declination}");
                sb.AppendLine($"\t\tSpeed unit of measurement: {sp.SpeedUnitOfMeasurement}");
                sb.AppendLine($"\t\tSpeed damping: {sp.SpeedDamping}");
                sb.AppendLine($"\t\tHeading damping: {sp.HeadingDamping}");
                sb.AppendLine($"\t\tMax speed mode: {sp.MaxSpeedMode}");
                sb.AppendLine($"\t\tBar graph option: {sp.BarGraphOption}");
                sb.AppendLine($"\t\tDevice operation option: {sp.DeviceOperationOption}");
            }
            else
            {
                sb.AppendLine($"\t\tunknown device settings type ({deviceSettings.GetType().FullName})");
            }
        }

        private void LogUserInformation(StringBuilder sb)
        {
            // Null user information logs one "empty" line instead of the field block.
            if (UserInformation == null)
            {
                sb.AppendLine("\tUser information: empty");
                return;
            }

            sb.AppendLine("\tUser information:");
            sb.AppendLine($"\t\tFirst name: {UserInformation.FirstName}");
            sb.AppendLine($"\t\tLast name: {UserInformation.LastName}");
            sb.AppendLine($"\t\tYacht club: {UserInformation.YachtClub}");
            sb.AppendLine($"\t\tBoat class description: {UserInformation.BoatClassDescription}");
            sb.AppendLine($"\t\tBoat name: {UserInformation.BoatName}");
            sb.AppendLine($"\t\tHull no: {UserInformation.HullNo}");
            sb.AppendLine($"\t\tSail no: {UserInformation.SailNo}");
        }

        /// <summary>
        /// For None, returns the enum's own name. Otherwise it lists the set flags in a fixed order
        /// joined by " | ", e.g. Speedometer with Timer gives "Speedometer | Timer". Bits outside
        /// the six tested flags are not shown, so a value holding only such bits yields an empty
        /// string.
        /// </summary>
        private string GetDeviceModeString(DeviceMode deviceMode)
        {
            if (deviceMode == DeviceMode.None)
                return deviceMode.ToString();

            StringBuilder sb = new StringBuilder();

            DeviceMode mode = deviceMode;
            if ((mode & DeviceMode.Speedometer) > 0)
            {
                // The separator check lets the first flag appear without a leading " | ".
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("Speedometer");
            }
            if ((mode & DeviceMode.Compass) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("Compass");
            }
            if ((mode & DeviceMode.VelocityMadeGood) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("VelocityMadeGood");
            }
            if ((mode & DeviceMode.Timer) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("Timer");
            }
            if ((mode & DeviceMode.StartLine) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("StartLine");
            }
            if ((mode & DeviceMode.TacticalCompass) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("TacticalCompass");
            }

            return sb.ToString();
        }

        /// <summary>
        /// The set minutes are listed, e.g. SyncAtOneMinute with SyncAtFiveMinutes gives "sync at 1 | 5 min". If no minute
        /// flag is set, the text is "sync at  min".
        /// </summary>
        private string GetStartSequenceString(StartSequence startSequence)
        {
            StringBuilder sb = new StringBuilder();
            StartSequence sequence = startSequence;

            if ((sequence & DeviceLib.StartSequence.SyncAtOneMinute) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("1");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtTwoMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("2");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtThreeMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("3");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtFourMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("4");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtFiveMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("5");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtSixMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("6");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtSevenMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("7");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtEightMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("8");
            }
            if ((sequence & DeviceLib.StartSequence.SyncAtNineMinutes) > 0)
            {
                if (sb.Length > 0)
                    sb.Append(" | ");
                sb.Append("9");
            }
            // The prefix and suffix are added after the checks above, so each separator test sees
            // only digits.
            sb.Insert(0, "sync at ");
            sb.Append(" min");

            return sb.ToString();
        }

        #endregion
    }
}
