/*
 * Holds a short device-settings record body and moves it to and from the device in a fixed field
 * order: speed-lock flag, speed-lock value, declination, then speed unit. The read and write
 * methods must keep the same order.
 */
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Basic
{
    public class DeviceSettingsRecord : FixedLengthRecordWithHeader
    {
        /// <summary>
        /// The body length 7 is 1 + 4 + 1 + 1 for the flag, the float, the sbyte and the unit byte,
        /// counting a bool as one byte.
        /// </summary>
        public DeviceSettingsRecord() : base(RecordHeader.DeviceSettings, 7) {}

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            writer.Write(IsSpeedLockEnabled);
            writer.Write(SpeedLockValue);
            writer.Write(Declination);
            writer.Write((byte)SpeedUnitOfMeasurement);
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            IsSpeedLockEnabled = reader.ReadBoolean();
            SpeedLockValue = reader.ReadSingle();
            Declination = reader.ReadSByte();
            SpeedUnitOfMeasurement = (SpeedUnitOfMeasurementSetting)reader.ReadByte();
        }
        
        public bool IsSpeedLockEnabled { get; set; }
        
        public float SpeedLockValue { get; set; }
        
        public sbyte Declination { get; set; }
        
        public SpeedUnitOfMeasurementSetting SpeedUnitOfMeasurement { get; set; }
    }
}
