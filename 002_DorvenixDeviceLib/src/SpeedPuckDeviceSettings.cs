/*
 * Holds the user-facing settings of the speed puck device and converts them to and from the
 * SpeedPuck firmware's DeviceSettingsRecord. It follows the same pattern as FullDeviceSettings
 * with a smaller set of fields: record rate, declination, speed unit, two damping choices, max
 * speed display, bar graph and operation mode. Instances come only from the Create overloads.
 * GetRecord maps values out through DorvenixEnumConverters and Create(record) maps them back
 * through RecordEnumConverters; each throws ApplicationException on an enum value it does not
 * know.
 */
using System;
using System.Xml.Serialization;
using Dorvenix.FirmwareLib.Generation2.SpeedPuck;

namespace Dorvenix.DeviceLib
{
    public class SpeedPuckDeviceSettings : DeviceSettings
    {
        /// <summary>
        /// Private so callers must use Create. Values are stored as given and are only converted,
        /// and possibly rejected, when GetRecord runs.
        /// </summary>
        private SpeedPuckDeviceSettings (RecordMode recordMode, int declination, SpeedUnitOfMeasurement speedUnitOfMeasurement,
                                         DampingOption speedDamping, DampingOption headingDamping, MaxSpeedMode maxSpeedMode,
                                        BarGraphOption barGraphOption, DeviceOperationOption deviceOperationOption)
        {
            RecordMode = recordMode;
            Declination = declination;
            SpeedUnitOfMeasurement = speedUnitOfMeasurement;
            SpeedDamping = speedDamping;
            HeadingDamping = headingDamping;
            MaxSpeedMode = maxSpeedMode;
            BarGraphOption = barGraphOption;
            DeviceOperationOption = deviceOperationOption;
        }

        public RecordMode RecordMode {
            get;
            set;
        }

        /// <summary>
        /// Narrowed to sbyte in GetRecord, so only values from -128 to 127 reach the record
        /// unchanged.
        /// </summary>
        public int Declination {
            get;
            set;
        }

        public SpeedUnitOfMeasurement SpeedUnitOfMeasurement {
            get;
            set;
        }

        public DampingOption SpeedDamping {
            get;
            set;
        }

        public DampingOption HeadingDamping {
            get;
            set;
        }

        public MaxSpeedMode MaxSpeedMode {
            get;
            set;
        }

        public BarGraphOption BarGraphOption {
            get;
            set;
        }

        public DeviceOperationOption DeviceOperationOption {
            get;
            set;
        }

        /// <summary>
        /// Builds a new record on each call. Speed and heading damping share one converter, so both
        /// accept the same nine options, and an unmapped enum value throws before the record is
        /// returned.
        /// </summary>
        public DeviceSettingsRecord GetRecord ()
        {
            return new DeviceSettingsRecord {
                RecordRate = DorvenixEnumConverters.ConvertRecordMode(RecordMode),
                Declination = (sbyte)Declination,
                SpeedUnitOfMeasurement = DorvenixEnumConverters.ConvertSpeedUnitOfMeasurement(SpeedUnitOfMeasurement),
                SpeedDamping = DorvenixEnumConverters.ConvertDampingOption(SpeedDamping),
                HeadingDamping = DorvenixEnumConverters.ConvertDampingOption(HeadingDamping),
                MaxSpeedMode = DorvenixEnumConverters.ConvertMaxSpeedMode(MaxSpeedMode),
                BarGraphOption = DorvenixEnumConverters.ConvertBarGraphOption(BarGraphOption),
                DeviceOperationOption = DorvenixEnumConverters.ConvertDeviceOperationOption(DeviceOperationOption)
            };
        }

        public static SpeedPuckDeviceSettings Create (RecordMode recordMode, int declination, SpeedUnitOfMeasurement speedUnitOfMeasurement,
                                         DampingOption speedDamping, DampingOption headingDamping, MaxSpeedMode maxSpeedMode, 
                                        BarGraphOption barGraphOption, DeviceOperationOption deviceOperationOption)
        {
            return new SpeedPuckDeviceSettings (recordMode, declination, speedUnitOfMeasurement, speedDamping, headingDamping, 
                                               maxSpeedMode, barGraphOption, deviceOperationOption);                                   
        }

        /// <summary>
        /// A null record is rejected before any field is read. Each enum field then goes through
        /// RecordEnumConverters, and the first unrecognised value throws, so no object is built.
        /// </summary>
        internal static SpeedPuckDeviceSettings Create (DeviceSettingsRecord record)
        {
            if (record == null) {
                throw new ArgumentNullException ("record");
            }

            var recordMode = RecordEnumConverters.ConvertNmeaStringRecordRateSetting(record.RecordRate);
            var declination = record.Declination;
            var speedUnitOfMeasurement = RecordEnumConverters.ConvertSpeedUnitOfMeasurement (record.SpeedUnitOfMeasurement);
            var speedDamping = RecordEnumConverters.ConvertDampingOption(record.SpeedDamping);
            var headingDamping = RecordEnumConverters.ConvertDampingOption(record.HeadingDamping);
            var maxSpeedMode = RecordEnumConverters.ConvertMaxSpeedMode(record.MaxSpeedMode);
            var barGraphOption = RecordEnumConverters.ConvertBarGraphOption(record.BarGraphOption);
            var deviceOperationOption = RecordEnumConverters.ConvertDeviceOperationOption(record.DeviceOperationOption);
            return new SpeedPuckDeviceSettings (recordMode, declination, speedUnitOfMeasurement,
                                           speedDamping, headingDamping, maxSpeedMode, barGraphOption, deviceOperationOption); 
        }
    }
}
