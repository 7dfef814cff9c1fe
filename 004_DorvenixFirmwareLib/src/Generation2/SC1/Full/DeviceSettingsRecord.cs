/*
 * Holds the device settings for the Full firmware option and converts them to and from a
 * header-framed body. Enum settings travel as single bytes, except the start sequence sync points,
 * which travel as a 16-bit value. Read and write must keep the same field order, since nothing in
 * the bytes marks where one setting ends.
 */
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Full
{
    public class DeviceSettingsRecord : FixedLengthRecordWithHeader
    {
        /// <summary>
        /// 17 = four mode and rate bytes, 1 declination, 2 sync points, 1 + 1 for the timeout flag
        /// and value, 1 + 4 for the speed-lock flag and float, then 1 each for beep, unit and
        /// damping, counting each bool as one byte.
        /// </summary>
        public DeviceSettingsRecord() : base(RecordHeader.DeviceSettings, 17) { }
        
        public DeviceModeSetting ModesEnabled { get; set; }

        public DeviceModeSetting TimerExpiredMode { get; set; }

        public DeviceModeSetting StartLineExpiredMode { get; set; }

        public NmeaStringRecordRateSetting RecordRate { get; set; }

        public sbyte Declination { get; set; }

        public StartSequenceSetting StartSequenceSyncPoints { get; set; }

        public bool IsTimeoutLockEnabled { get; set; }

        public byte TimeoutLockValue { get; set; }

        public bool IsSpeedLockEnabled { get; set; }

        public float SpeedLockValue { get; set; }

        public bool IsBeepEnabled { get; set; }

        public SpeedUnitOfMeasurementSetting SpeedUnitOfMeasurement { get; set; }

        public DampingOptionSetting Damping { get; set; }

        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            writer.Write((byte)ModesEnabled);
            writer.Write((byte)TimerExpiredMode);
            writer.Write((byte)StartLineExpiredMode);
            writer.Write((byte)RecordRate);
            writer.Write(Declination);
            // The sync points are the only setting written as a short; writing them as a byte
            // would shift every later field by one.
            writer.Write((short)StartSequenceSyncPoints);
            writer.Write(IsTimeoutLockEnabled);
            writer.Write(TimeoutLockValue);
            writer.Write(IsSpeedLockEnabled);
            writer.Write(SpeedLockValue);
            writer.Write(IsBeepEnabled);
            writer.Write((byte)SpeedUnitOfMeasurement);
            writer.Write((byte)Damping);
        }

        protected override void DoReadRecordBody(FtdiReader reader)
        {
            // The casts do not check range, so an unknown byte from the device still becomes an
            // enum value with no name.
            ModesEnabled = (DeviceModeSetting)reader.ReadByte();
            TimerExpiredMode = (DeviceModeSetting)reader.ReadByte();
            StartLineExpiredMode = (DeviceModeSetting)reader.ReadByte();
            RecordRate = (NmeaStringRecordRateSetting)reader.ReadByte();
            Declination = reader.ReadSByte();
            StartSequenceSyncPoints = (StartSequenceSetting)reader.ReadInt16();
            IsTimeoutLockEnabled = reader.ReadBoolean();
            TimeoutLockValue = reader.ReadByte();
            IsSpeedLockEnabled = reader.ReadBoolean();
            SpeedLockValue = reader.ReadSingle();
            IsBeepEnabled = reader.ReadBoolean();
            SpeedUnitOfMeasurement = (SpeedUnitOfMeasurementSetting)reader.ReadByte();
            Damping = (DampingOptionSetting)reader.ReadByte();
        }
    }
}
