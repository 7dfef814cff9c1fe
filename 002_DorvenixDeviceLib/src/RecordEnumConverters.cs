/*
 * Turns the firmware setting enums stored in a DeviceSettingsRecord back into the public enums of
 * FullDeviceSettings and SpeedPuckDeviceSettings; their internal Create(record) overloads call
 * these methods. Flag settings are decoded one flag at a time after casting both sides to int, and
 * single-choice settings go through switches. Stored values outside the known members are handled
 * in two ways. The flag methods drop unknown bits without error. The switch methods throw
 * ApplicationException, which stops the settings object from being created.
 */
using System;
using Dorvenix.FirmwareLib.Generation2;

namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Maps settings values read from device records back to the user-facing enums. This mirrors
    /// DorvenixEnumConverters, so the two classes must change together.
    /// </summary>
    public static class RecordEnumConverters
    {
        /// <summary>
        /// The check compares the underlying integer values, so a stored value holding bits that no
        /// StartSequenceSetting member names still decodes, and those extra bits are ignored. For
        /// example, a value with the one-minute and three-minute sync flags plus an unnamed bit
        /// yields StartSequence.SyncAtOneMinute | StartSequence.SyncAtThreeMinutes.
        /// </summary>
        public static StartSequence ConvertStartSequenceSetting (StartSequenceSetting ss)
        {
            // Starting at None means a record with no sync flags gives an empty StartSequence
            // rather than an error.
            StartSequence result = StartSequence.None;

            // Each test requires every bit of the setting member to be present in the stored
            // value. The nine checks do not depend on one another, so their order does not affect
            // the result.
            if ( ((int)ss & (int)StartSequenceSetting.SyncAtOneMinute) == (int)StartSequenceSetting.SyncAtOneMinute ) {
                result |= StartSequence.SyncAtOneMinute;
            }

            if ( ((int)ss & (int)StartSequenceSetting.SyncAtTwoMinutes) == (int)StartSequenceSetting.SyncAtTwoMinutes ) {
                result |= StartSequence.SyncAtTwoMinutes;
            }

            if ( ((int)ss & (int)StartSequenceSetting.SyncAtThreeMinutes) == (int)StartSequenceSetting.SyncAtThreeMinutes ) {
                result |= StartSequence.SyncAtThreeMinutes;
            }

            if ( ((int)ss & (int)StartSequenceSetting.SyncAtFourMinutes) == (int)StartSequenceSetting.SyncAtFourMinutes ) {
                result |= StartSequence.SyncAtFourMinutes;
            }
            if ( ((int)ss & (int)StartSequenceSetting.SyncAtFiveMinutes) == (int)StartSequenceSetting.SyncAtFiveMinutes ) {
                result |= StartSequence.SyncAtFiveMinutes;
            }
            if ( ((int)ss & (int)StartSequenceSetting.SyncAtSixMinutes) == (int)StartSequenceSetting.SyncAtSixMinutes ) {
                result |= StartSequence.SyncAtSixMinutes;
            }
            if ( ((int)ss & (int)StartSequenceSetting.SyncAtSevenMinutes) == (int)StartSequenceSetting.SyncAtSevenMinutes ) {
                result |= StartSequence.SyncAtSevenMinutes;
            }
            if ( ((int)ss & (int)StartSequenceSetting.SyncAtEightMinutes) == (int)StartSequenceSetting.SyncAtEightMinutes ) {
                result |= StartSequence.SyncAtEightMinutes;
            }
            if ( ((int)ss & (int)StartSequenceSetting.SyncAtNineMinutes) == (int)StartSequenceSetting.SyncAtNineMinutes ) {
                result |= StartSequence.SyncAtNineMinutes;
            }

            return result;
        }

        /// <summary>
        /// Decodes the mode flags for the enabled, timer-expired and start-line-expired fields of
        /// FullDeviceSettings. All three fields use this one mapping, so a given bit means the same
        /// mode in each.
        /// </summary>
        public static DeviceMode ConvertDeviceModeSetting (DeviceModeSetting dm)
        {
            DeviceMode result = DeviceMode.None;

            if ( ((int)dm & (int)DeviceModeSetting.Compass) == (int)DeviceModeSetting.Compass ) {
                result |= DeviceMode.Compass;
            }
            if ( ((int)dm & (int)DeviceModeSetting.Speedometer) == (int)DeviceModeSetting.Speedometer ) {
                result |= DeviceMode.Speedometer;
            }
            if ( ((int)dm & (int)DeviceModeSetting.Timer) == (int)DeviceModeSetting.Timer ) {
                result |= DeviceMode.Timer;
            }
            if ( ((int)dm & (int)DeviceModeSetting.VelocityMadeGood) == (int)DeviceModeSetting.VelocityMadeGood ) {
                result |= DeviceMode.VelocityMadeGood;
            }
            if ( ((int)dm & (int)DeviceModeSetting.StartLine) == (int)DeviceModeSetting.StartLine ) {
                result |= DeviceMode.StartLine;
            }
            if ( ((int)dm & (int)DeviceModeSetting.TacticalCompass) == (int)DeviceModeSetting.TacticalCompass ) {
                result |= DeviceMode.TacticalCompass;
            }

            return result;
        }

        /// <summary>
        /// Record rates map one to one. A stored value outside the five known members throws, so
        /// Create(record) stops instead of picking a default rate.
        /// </summary>
        public static RecordMode ConvertNmeaStringRecordRateSetting (NmeaStringRecordRateSetting recordRate)
        {
            RecordMode result;
            switch (recordRate) {
                case NmeaStringRecordRateSetting.All:
                    result = RecordMode.All;
                    break;
                case NmeaStringRecordRateSetting.EveryTwo:
                    result = RecordMode.EveryTwo;
                    break;
                case NmeaStringRecordRateSetting.EveryFour:
                    result = RecordMode.EveryFour;
                    break;
                case NmeaStringRecordRateSetting.EveryEight:
                    result = RecordMode.EveryEight;
                    break;
                case NmeaStringRecordRateSetting.EverySixteen:
                    result = RecordMode.EverySixteen;
                    break;
                default:
                    throw new ApplicationException ("Unhandled record rate settting.");
            }

            return result;
        }

        /// <summary>
        /// The four speed units map one to one, and any other stored value throws
        /// ApplicationException.
        /// </summary>
        public static SpeedUnitOfMeasurement ConvertSpeedUnitOfMeasurement (SpeedUnitOfMeasurementSetting speedUnitOfMeasurementSetting)
        {
            SpeedUnitOfMeasurement result;
            switch (speedUnitOfMeasurementSetting) {
                case SpeedUnitOfMeasurementSetting.Knots:
                    result = SpeedUnitOfMeasurement.Knots;
                    break;
                case SpeedUnitOfMeasurementSetting.MilesPerHour:
                    result = SpeedUnitOfMeasurement.MilesPerHour;
                    break;
                case SpeedUnitOfMeasurementSetting.KilometersPerHour:
                    result = SpeedUnitOfMeasurement.KilometersPerHour;
                    break;
                case SpeedUnitOfMeasurementSetting.MetersPerSecond:
                    result = SpeedUnitOfMeasurement.MetersPerSecond;
                    break;
                default:
                    throw new ApplicationException ("Unhandled speed unit of measurement setting.");
            }

            return result;
        }

        /// <summary>
        /// Used for the full device's single damping field and for the speed puck's separate speed
        /// and heading damping fields. The setting names are singular for the second-based values
        /// and the public names are plural, so for example TwoSecond returns TwoSeconds.
        /// </summary>
        public static DampingOption ConvertDampingOption (DampingOptionSetting dampingOptionSetting)
        {
            DampingOption result;
            switch (dampingOptionSetting) {
                case DampingOptionSetting.NoDamping:
                    result = DampingOption.NoDamping;
                    break;

                case DampingOptionSetting.OneSecond:
                    result = DampingOption.OneSecond;
                    break;

                case DampingOptionSetting.TwoSecond:
                    result = DampingOption.TwoSeconds;
                    break;

                case DampingOptionSetting.FiveSecond:
                    result = DampingOption.FiveSeconds;
                    break;

                case DampingOptionSetting.TenSecond:
                    result = DampingOption.TenSeconds;
                    break;

                case DampingOptionSetting.ThirtySecond:
                    result = DampingOption.ThirtySeconds;
                    break;

                case DampingOptionSetting.OneMinute:
                    result = DampingOption.OneMinute;
                    break;

                case DampingOptionSetting.TwoMinutes:
                    result = DampingOption.TwoMinutes;
                    break;

                case DampingOptionSetting.FourMinutes:
                    result = DampingOption.FourMinutes;
                    break;

                default:
                    throw new ApplicationException ("Unhandled damping option setting.");

            }
            return result;
        }

        /// <summary>
        /// Called from SpeedPuckDeviceSettings.Create(record). The three display choices map one to
        /// one and any other stored value throws.
        /// </summary>
        public static MaxSpeedMode ConvertMaxSpeedMode (MaxSpeedModeSetting maxSpeedModeSetting)
        {
            MaxSpeedMode result;
            switch (maxSpeedModeSetting) {
                case MaxSpeedModeSetting.ShowMax:
                    result = MaxSpeedMode.ShowMax;
                    break;
                case MaxSpeedModeSetting.ShowTenSecondAverage:
                    result = MaxSpeedMode.ShowTenSecondAverage;
                    break;
                case MaxSpeedModeSetting.ShowMaxAndTenSecondAverage:
                    result = MaxSpeedMode.ShowMaxAndTenSecondAverage;
                    break;
                default:
                    throw new ApplicationException ("Unhandled max speed mode setting.");
            }
            return result;
        }

        /// <summary>
        /// BarGraphDisabled returns DisableBarGraph; the names differ but stand for the same
        /// choice, and any other stored value throws.
        /// </summary>
        public static BarGraphOption ConvertBarGraphOption (BarGraphOptionSetting barGraphOptionSetting)
        {
            BarGraphOption result;
            switch (barGraphOptionSetting) {
                case BarGraphOptionSetting.BarGraphDisabled:
                    result = BarGraphOption.DisableBarGraph;
                    break;
                case BarGraphOptionSetting.DisplayHeaderLifterAngle:
                    result = BarGraphOption.DisplayHeaderLifterAngle;
                    break;
                default:
                    throw new ApplicationException ("Unhandled bar graph option setting.");
            }
            return result;
        }

        /// <summary>
        /// A stored operation mode outside the four known members throws ApplicationException, and
        /// no settings object is created.
        /// </summary>
        public static DeviceOperationOption ConvertDeviceOperationOption (DeviceOperationOptionSetting deviceOperationOption)
        {
            DeviceOperationOption result;
            switch (deviceOperationOption) {
                case DeviceOperationOptionSetting.NormalOperation:
                    result = DeviceOperationOption.NormalOperation;
                    break;
                case DeviceOperationOptionSetting.RaceOperation:
                    result = DeviceOperationOption.RaceOperation;
                    break;
                case DeviceOperationOptionSetting.MotorSportsOperation:
                    result = DeviceOperationOption.MotorSportsOperation;
                    break;
                case DeviceOperationOptionSetting.BlankDisplayOperation:
                    result = DeviceOperationOption.BlankDisplayOperation;
                    break;
                default:
                    throw new ApplicationException ("Unhandled device operation option setting.");
            }
            return result;
        }
    }
}
