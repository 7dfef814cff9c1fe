/*
 * Holds the full set of user-facing device settings for the SC1 full firmware and converts them to
 * and from that firmware's DeviceSettingsRecord. Instances come only from the two Create
 * overloads. The public overload takes each setting as an argument, and the internal one reads a
 * record and maps its enums back through RecordEnumConverters. GetRecord goes the other way
 * through DorvenixEnumConverters and also narrows Declination and TimeoutLockValue to byte-sized
 * fields. Conversion errors surface at those two points, not when properties are set.
 */
using System;
using System.Xml.Serialization;
using Dorvenix.FirmwareLib.Generation2.SC1.Full;

namespace Dorvenix.DeviceLib
{
    public class FullDeviceSettings : DeviceSettings
    {
        /// <summary>
        /// Private so callers must use Create. Every argument is copied straight into its property
        /// with no range checks; GetRecord is where Declination and TimeoutLockValue are narrowed.
        /// </summary>
        private FullDeviceSettings (DeviceMode enabledModes, DeviceMode timerExpiredMode, DeviceMode startlineExpiredMode,
                                   RecordMode recordMode, int declination, StartSequence startSequence, bool isTimeoutLockEnabled, int timeoutLockValue,
                                   bool isSpeedLockEnabled, float speedLockValue, bool isBeepEnabled, SpeedUnitOfMeasurement speedUnitOfMeasurement, DampingOption damping)
        {
            EnabledModes = enabledModes;
            TimerExpiredMode = timerExpiredMode;
            StartlineExpiredMode = startlineExpiredMode;
            RecordMode = recordMode;
            Declination = declination;
            StartSequence = startSequence;
            IsTimeoutLockEnabled = isTimeoutLockEnabled;
            TimeoutLockValue = timeoutLockValue;
            IsSpeedLockEnabled = isSpeedLockEnabled;
            SpeedLockValue = speedLockValue;
            IsBeepEnabled = isBeepEnabled;
            SpeedUnitOfMeasurement = speedUnitOfMeasurement;
            Damping = damping;
        }

        public DeviceMode EnabledModes {
            get;
            set;
        }

        public DeviceMode TimerExpiredMode {
            get;
            set;
        }

        public DeviceMode StartlineExpiredMode {
            get;
            set;
        }

        public RecordMode RecordMode {
            get;
            set;
        }

        /// <summary>
        /// Stored as int but written to the record as an sbyte, so only -128 to 127 carries over
        /// unchanged. In an unchecked context, a larger value such as 200 wraps to -56 without an
        /// error.
        /// </summary>
        public int Declination {
            get;
            set;
        }

        public StartSequence StartSequence {
            get;
            set;
        }

        public bool IsTimeoutLockEnabled {
            get;
            set;
        }

        /// <summary>
        /// Written with Convert.ToByte, so it must lie between 0 and 255. A value such as 300 makes
        /// GetRecord throw OverflowException rather than wrap.
        /// </summary>
        public int TimeoutLockValue {
            get;
            set;
        }

        public bool IsSpeedLockEnabled {
            get;
            set;
        }

        public float SpeedLockValue {
            get;
            set;
        }

        public bool IsBeepEnabled {
            get;
            set;
        }

        public SpeedUnitOfMeasurement SpeedUnitOfMeasurement {
            get;
            set;
        }

        public DampingOption Damping {
            get;
            set;
        }

        /// <summary>
        /// Builds a new record on each call and converts every enum through DorvenixEnumConverters.
        /// Any unmapped enum value makes the whole call throw ApplicationException, so no partly
        /// filled record is returned.
        /// </summary>
        public DeviceSettingsRecord GetRecord ()
        {
            return new DeviceSettingsRecord { 
                    ModesEnabled = DorvenixEnumConverters.ConvertDeviceMode (EnabledModes),
                    TimerExpiredMode = DorvenixEnumConverters.ConvertDeviceMode (TimerExpiredMode),
                    StartLineExpiredMode = DorvenixEnumConverters.ConvertDeviceMode (StartlineExpiredMode),
                    RecordRate = DorvenixEnumConverters.ConvertRecordMode (RecordMode),
                    Declination = (sbyte)Declination,
                    StartSequenceSyncPoints = DorvenixEnumConverters.ConvertStartSequence (StartSequence),
                    IsTimeoutLockEnabled = IsTimeoutLockEnabled,
                    TimeoutLockValue = Convert.ToByte (TimeoutLockValue),
                    IsSpeedLockEnabled = IsSpeedLockEnabled,
                    SpeedLockValue = SpeedLockValue,
                    IsBeepEnabled = IsBeepEnabled,
                    SpeedUnitOfMeasurement = DorvenixEnumConverters.ConvertSpeedUnitOfMeasurement (SpeedUnitOfMeasurement),
                    Damping = DorvenixEnumConverters.ConvertDampingOption (Damping)
            };
        }

        /// <summary>
        /// Public entry point for callers; it adds no validation beyond what the private
        /// constructor does.
        /// </summary>
        public static FullDeviceSettings Create (DeviceMode enabledModes, DeviceMode timerExpiredMode, DeviceMode startlineExpiredMode,
                                   RecordMode recordMode, int declination, StartSequence startSequence, bool isTimeoutLockEnabled,
                                   int timeoutLockValue, bool isSpeedLockEnabled, float speedLockValue, bool isBeepEnabled,
                                   SpeedUnitOfMeasurement speedUnitOfMeasurement, DampingOption damping)
        {
            return new FullDeviceSettings (enabledModes, timerExpiredMode, startlineExpiredMode, recordMode, declination,
                                           startSequence, isTimeoutLockEnabled, timeoutLockValue, isSpeedLockEnabled,
                                           speedLockValue, isBeepEnabled, speedUnitOfMeasurement, damping); 
        }

        /// <summary>
        /// Internal, so only code in this assembly turns firmware records into settings. A null
        /// record is rejected first. Any stored setting that RecordEnumConverters does not
        /// recognise throws ApplicationException before an object is built.
        /// </summary>
        internal static FullDeviceSettings Create (DeviceSettingsRecord record)
        {
            if (record == null) {
                throw new ArgumentNullException ("record");
            }

            var enabledModes = RecordEnumConverters.ConvertDeviceModeSetting (record.ModesEnabled);
            var timerExpiredMode = RecordEnumConverters.ConvertDeviceModeSetting (record.TimerExpiredMode);
            var startlineExpiredMode = RecordEnumConverters.ConvertDeviceModeSetting (record.StartLineExpiredMode);
            var recordMode = RecordEnumConverters.ConvertNmeaStringRecordRateSetting (record.RecordRate);
            // Numeric and boolean fields are copied from the record without conversion; only the
            // enum fields go through RecordEnumConverters.
            var declination = record.Declination;
            var startSequence = RecordEnumConverters.ConvertStartSequenceSetting (record.StartSequenceSyncPoints);
            var isTimeoutLockEnabled = record.IsTimeoutLockEnabled;
            var timeoutLockValue = record.TimeoutLockValue;
            var isSpeedLockEnabled = record.IsSpeedLockEnabled;
            var speedLockValue = record.SpeedLockValue;
            var isBeepEnabled = record.IsBeepEnabled;
            var speedUnitOfMeasurement = RecordEnumConverters.ConvertSpeedUnitOfMeasurement (record.SpeedUnitOfMeasurement);
            var damping = RecordEnumConverters.ConvertDampingOption (record.Damping);

            return new FullDeviceSettings (enabledModes, timerExpiredMode, startlineExpiredMode, recordMode, declination,
                                           startSequence, isTimeoutLockEnabled, timeoutLockValue, isSpeedLockEnabled,
                                           speedLockValue, isBeepEnabled, speedUnitOfMeasurement, damping); 

        }

    }
}
