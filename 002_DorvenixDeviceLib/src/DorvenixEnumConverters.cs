/*
 * Translates the library's public enums into the Generation2 firmware setting enums that device
 * settings records carry. The two flag enums, start sequence and device mode, are rebuilt one flag
 * at a time. Each single-choice enum is mapped case by case through a switch that throws
 * ApplicationException on any value it does not list. FullDeviceSettings.GetRecord and
 * SpeedPuckDeviceSettings.GetRecord call these methods while building a record, and
 * RecordEnumConverters holds the reverse mappings. Adding a member to either enum family therefore
 * needs a matching case in both classes.
 */
using System;
using Dorvenix.FirmwareLib.Generation2;

namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Holds no state, so each method's result depends only on its argument and no setup or call
    /// order is needed.
    /// </summary>
    public static class DorvenixEnumConverters
    {
        /// <summary>
        /// Each public flag is tested on its own and, when present, the matching setting flag is
        /// ORed in. The mapping therefore goes by member name and does not need the two enums to
        /// share bit values. For example, SyncAtOneMinute | SyncAtFiveMinutes yields
        /// StartSequenceSetting.SyncAtOneMinute | StartSequenceSetting.SyncAtFiveMinutes. Input
        /// bits that match none of the nine tested members are dropped without error.
        /// </summary>
        public static StartSequenceSetting ConvertStartSequence (StartSequence ss)
        {
            // The conversion starts from None so that an empty StartSequence yields a settings
            // value with no sync points set.
            StartSequenceSetting result = StartSequenceSetting.None;

            // The test passes only when every bit of the member is set in the input, not on any
            // partial overlap. The nine tests are independent, so their order does not change the
            // result.
            if ( (ss & StartSequence.SyncAtOneMinute) == StartSequence.SyncAtOneMinute ) {
                result |= StartSequenceSetting.SyncAtOneMinute;
            }

            if ( (ss & StartSequence.SyncAtTwoMinutes) == StartSequence.SyncAtTwoMinutes ) {
                result |= StartSequenceSetting.SyncAtTwoMinutes;
            }

            if ( (ss & StartSequence.SyncAtThreeMinutes) == StartSequence.SyncAtThreeMinutes ) {
                result |= StartSequenceSetting.SyncAtThreeMinutes;
            }

            if ( (ss & StartSequence.SyncAtFourMinutes) == StartSequence.SyncAtFourMinutes ) {
                result |= StartSequenceSetting.SyncAtFourMinutes;
            }
            if ( (ss & StartSequence.SyncAtFiveMinutes) == StartSequence.SyncAtFiveMinutes ) {
                result |= StartSequenceSetting.SyncAtFiveMinutes;
            }
            if ( (ss & StartSequence.SyncAtSixMinutes) == StartSequence.SyncAtSixMinutes ) {
                result |= StartSequenceSetting.SyncAtSixMinutes;
            }
            if ( (ss & StartSequence.SyncAtSevenMinutes) == StartSequence.SyncAtSevenMinutes ) {
                result |= StartSequenceSetting.SyncAtSevenMinutes;
            }
            if ( (ss & StartSequence.SyncAtEightMinutes) == StartSequence.SyncAtEightMinutes ) {
                result |= StartSequenceSetting.SyncAtEightMinutes;
            }
            if ( (ss & StartSequence.SyncAtNineMinutes) == StartSequence.SyncAtNineMinutes ) {
                result |= StartSequenceSetting.SyncAtNineMinutes;
            }

            return result;
        }

        /// <summary>
        /// Works like ConvertStartSequence for the six mode flags. An input with Compass and Timer
        /// set gives a setting with Compass and Timer set, and an input with none of the six flags
        /// gives DeviceModeSetting.None.
        /// </summary>
        public static DeviceModeSetting ConvertDeviceMode (DeviceMode dm)
        {
            DeviceModeSetting result = DeviceModeSetting.None;

            if ( (dm & DeviceMode.Compass) == DeviceMode.Compass ) {
                result |= DeviceModeSetting.Compass;
            }
            if ( (dm & DeviceMode.Speedometer) == DeviceMode.Speedometer ) {
                result |= DeviceModeSetting.Speedometer;
            }
            if ( (dm & DeviceMode.Timer) == DeviceMode.Timer ) {
                result |= DeviceModeSetting.Timer;
            }
            if ( (dm & DeviceMode.VelocityMadeGood) == DeviceMode.VelocityMadeGood ) {
                result |= DeviceModeSetting.VelocityMadeGood;
            }
            if ( (dm & DeviceMode.StartLine) == DeviceMode.StartLine ) {
                result |= DeviceModeSetting.StartLine;
            }
            if ( (dm & DeviceMode.TacticalCompass) == DeviceMode.TacticalCompass ) {
                result |= DeviceModeSetting.TacticalCompass;
            }

            return result;
        }

        /// <summary>
        /// Maps one record rate to exactly one setting, so combined values are not supported. Any
        /// value outside the five cases, such as an arbitrary integer cast to RecordMode, throws
        /// rather than falling back to a default.
        /// </summary>
        public static NmeaStringRecordRateSetting ConvertRecordMode (RecordMode rm)
        {
            NmeaStringRecordRateSetting result;

            switch (rm) {
                case RecordMode.All:
                    result = NmeaStringRecordRateSetting.All;
                    break;
                case RecordMode.EveryTwo:
                    result = NmeaStringRecordRateSetting.EveryTwo;
                    break;
                case RecordMode.EveryFour:
                    result = NmeaStringRecordRateSetting.EveryFour;
                    break;
                case RecordMode.EveryEight:
                    result = NmeaStringRecordRateSetting.EveryEight;
                    break;
                case RecordMode.EverySixteen:
                    result = NmeaStringRecordRateSetting.EverySixteen;
                    break;
                default:
                    throw new ApplicationException ("Unhandled record mode.");
            }

            return result;
        }

        /// <summary>
        /// The four speed units map one to one. An unlisted value throws ApplicationException,
        /// which passes out of the GetRecord method that called this.
        /// </summary>
        public static SpeedUnitOfMeasurementSetting ConvertSpeedUnitOfMeasurement (SpeedUnitOfMeasurement suom)
        {
            SpeedUnitOfMeasurementSetting result;

            switch (suom) {
                case SpeedUnitOfMeasurement.Knots:
                    result = SpeedUnitOfMeasurementSetting.Knots;
                    break;
                case SpeedUnitOfMeasurement.MilesPerHour:
                    result = SpeedUnitOfMeasurementSetting.MilesPerHour;
                    break;
                case SpeedUnitOfMeasurement.KilometersPerHour:
                    result = SpeedUnitOfMeasurementSetting.KilometersPerHour;
                    break;
                case SpeedUnitOfMeasurement.MetersPerSecond:
                    result = SpeedUnitOfMeasurementSetting.MetersPerSecond;
                    break;
                default:
                    throw new ApplicationException ("Unhandled speed unit of measurement.");
            }

            return result;
        }

        /// <summary>
        /// The setting enum uses singular names for the second-based options (TwoSecond,
        /// FiveSecond, TenSecond, ThirtySecond), while the public enum uses plurals. These cases
        /// are paired by meaning, not copied by name. The full device's damping and the speed
        /// puck's speed and heading damping all pass through here.
        /// </summary>
        public static DampingOptionSetting ConvertDampingOption (DampingOption dpo)
        {
            DampingOptionSetting result;
            switch (dpo) {
                case DampingOption.NoDamping:
                    result = DampingOptionSetting.NoDamping;
                    break;

                case DampingOption.OneSecond:
                    result = DampingOptionSetting.OneSecond;
                    break;

                case DampingOption.TwoSeconds:
                    result = DampingOptionSetting.TwoSecond;
                    break;

                case DampingOption.FiveSeconds:
                    result = DampingOptionSetting.FiveSecond;
                    break;

                case  DampingOption.TenSeconds:
                    result = DampingOptionSetting.TenSecond;
                    break;

                case DampingOption.ThirtySeconds:
                    result = DampingOptionSetting.ThirtySecond;
                    break;

                case  DampingOption.OneMinute:
                    result = DampingOptionSetting.OneMinute;
                    break;

                case DampingOption.TwoMinutes:
                    result = DampingOptionSetting.TwoMinutes;
                    break;

                case DampingOption.FourMinutes:
                    result = DampingOptionSetting.FourMinutes;
                    break;

                default:
                    throw new ApplicationException ("Unhandled damping option.");
            }
            return result;
        }

        /// <summary>
        /// Called only by SpeedPuckDeviceSettings.GetRecord; the three display choices map one to
        /// one and anything else throws.
        /// </summary>
        public static MaxSpeedModeSetting ConvertMaxSpeedMode (MaxSpeedMode msm)
        {
            MaxSpeedModeSetting result;
            switch (msm) {
                case MaxSpeedMode.ShowMax:
                    result = MaxSpeedModeSetting.ShowMax;
                    break;
                case MaxSpeedMode.ShowTenSecondAverage:
                    result = MaxSpeedModeSetting.ShowTenSecondAverage;
                    break;
                case MaxSpeedMode.ShowMaxAndTenSecondAverage:
                    result = MaxSpeedModeSetting.ShowMaxAndTenSecondAverage;
                    break;
                default:
                    throw new ApplicationException ("Unhandled max speed mode.");
            }
            return result;
        }

        /// <summary>
        /// The public and setting names differ (DisableBarGraph versus BarGraphDisabled) but stand
        /// for the same choice. Any other value throws.
        /// </summary>
        public static BarGraphOptionSetting ConvertBarGraphOption (BarGraphOption bgo)
        {
            BarGraphOptionSetting result;
            switch (bgo) {
                case BarGraphOption.DisableBarGraph:
                    result = BarGraphOptionSetting.BarGraphDisabled;
                    break;
                case BarGraphOption.DisplayHeaderLifterAngle:
                    result = BarGraphOptionSetting.DisplayHeaderLifterAngle;
                    break;
                default:
                    throw new ApplicationException ("Unhandled bar graph option.");
            }
            return result;
        }

        /// <summary>
        /// Maps the four operation modes one to one. Like the other switch-based converters, it
        /// throws on any other value, which stops the whole record from being built.
        /// </summary>
        public static DeviceOperationOptionSetting ConvertDeviceOperationOption (DeviceOperationOption bdo)
        {
            DeviceOperationOptionSetting result;
            switch (bdo) {
                case DeviceOperationOption.NormalOperation:
                    result = DeviceOperationOptionSetting.NormalOperation;
                    break;
                case DeviceOperationOption.RaceOperation:
                    result = DeviceOperationOptionSetting.RaceOperation;
                    break;
                case DeviceOperationOption.MotorSportsOperation:
                    result = DeviceOperationOptionSetting.MotorSportsOperation;
                    break;
                case DeviceOperationOption.BlankDisplayOperation:
                    result = DeviceOperationOptionSetting.BlankDisplayOperation;
                    break;
                default:
                    throw new ApplicationException ("Unhandled device operation option.");
            }
            return result;
        }
    }
}
