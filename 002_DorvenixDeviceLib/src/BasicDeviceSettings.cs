/*
 * Holds the four settings of an SC-1 with the basic firmware option and converts them to and from
 * a DeviceSettingsRecord. The public Create builds an instance from plain values. The internal
 * Create reads a record instead. Each direction of the speed-unit conversion goes through its own
 * converter class.
 */
using System;
using Dorvenix.FirmwareLib.Generation2.SC1.Basic;

namespace Dorvenix.DeviceLib
{
    public class BasicDeviceSettings : DeviceSettings
    {
        /// <summary>
        /// Private, so instances come only from the two Create methods.
        /// </summary>
        private BasicDeviceSettings(bool isSpeedLockEnabled, float speedLockValue, int declination,
            SpeedUnitOfMeasurement speedUnitOfMeasurement)
        {
            IsSpeedLockEnabled = isSpeedLockEnabled;
            SpeedLockValue = speedLockValue;
            Declination = declination;
            SpeedUnitOfMeasurement = speedUnitOfMeasurement;
        }

        public bool IsSpeedLockEnabled { get; set; }
        public float SpeedLockValue { get; set; }
        public int Declination { get; set; }
        public SpeedUnitOfMeasurement SpeedUnitOfMeasurement { get; set; }

        /// <summary>
        /// Declination is narrowed to sbyte. In an unchecked context, values outside -128..127
        /// wrap, e.g. 130 becomes -126.
        /// </summary>
        public DeviceSettingsRecord GetRecord()
        {
            return new DeviceSettingsRecord
            {
                IsSpeedLockEnabled = IsSpeedLockEnabled,
                SpeedLockValue = SpeedLockValue,
                Declination = (sbyte)Declination,
                SpeedUnitOfMeasurement = DorvenixEnumConverters.ConvertSpeedUnitOfMeasurement(SpeedUnitOfMeasurement)
            };
        }

        public static BasicDeviceSettings Create(bool isSpeedLockEnabled, float speedLockValue, int declination,
            SpeedUnitOfMeasurement speedUnitOfMeasurement)
        {
            return new BasicDeviceSettings(isSpeedLockEnabled, speedLockValue, declination, speedUnitOfMeasurement);
        }

        /// <summary>
        /// Throws ArgumentNullException on a null record before any field is read.
        /// </summary>
        internal static BasicDeviceSettings Create(DeviceSettingsRecord record)
        {
            if (record == null)
                throw new ArgumentNullException("record");

            bool isSpeedLockEnabled = record.IsSpeedLockEnabled;
            float speedLockValue = record.SpeedLockValue;
            int declination = record.Declination;
            SpeedUnitOfMeasurement speedUnitOfMeasurement =
                RecordEnumConverters.ConvertSpeedUnitOfMeasurement(record.SpeedUnitOfMeasurement);

            return new BasicDeviceSettings(isSpeedLockEnabled, speedLockValue, declination, speedUnitOfMeasurement);
        }
    }
}
