/*
 * Fixed-length settings record: a DeviceSettings header followed by eight one-byte fields, which
 * matches the 8 passed to the base. The write and read methods walk the fields in the same order,
 * so they must stay in step with each other and with the bytes the device sends. Adding a field
 * means changing both methods and that length.
 */
namespace Dorvenix.FirmwareLib.Generation2.SpeedPuck {

  public class DeviceSettingsRecord : FixedLengthRecordWithHeader {

    public DeviceSettingsRecord() : base(RecordHeader.DeviceSettings, 8) { }

    public NmeaStringRecordRateSetting RecordRate { get; set; }
    /// <summary>
    /// Signed, so it holds -128 to 127; it is written and read as an sbyte, while every other field
    /// is cast to a byte.
    /// </summary>
    public sbyte Declination { get; set; }
    public SpeedUnitOfMeasurementSetting SpeedUnitOfMeasurement { get; set; }
    public DampingOptionSetting SpeedDamping { get; set; }
    public DampingOptionSetting HeadingDamping { get; set; }
    public MaxSpeedModeSetting MaxSpeedMode { get; set; }
    public BarGraphOptionSetting BarGraphOption { get; set; }
    /// <summary>
    /// Normal (0), Race (1), Motorsports (2), Blank display (3)
    /// </summary>
    public DeviceOperationOptionSetting DeviceOperationOption { get; set; }

    protected override void DoWriteRecordBody(Dorvenix.FtdiLib.FtdiWriter writer) {
      writer.Write((byte)this.RecordRate);
      writer.Write(this.Declination);
      writer.Write((byte)this.SpeedUnitOfMeasurement);
      writer.Write((byte)this.SpeedDamping);
      writer.Write((byte)this.HeadingDamping);
      writer.Write((byte)this.MaxSpeedMode);
      writer.Write((byte)this.BarGraphOption);
      writer.Write((byte)this.DeviceOperationOption);
    }

    protected override void DoReadRecordBody(Dorvenix.FtdiLib.FtdiReader reader) {
      // Enum casts accept any byte, so an unnamed value from the device, such as 3 for the record
      // rate, is kept as is rather than rejected.
      this.RecordRate = (NmeaStringRecordRateSetting)reader.ReadByte();
      this.Declination = reader.ReadSByte();
      this.SpeedUnitOfMeasurement = (SpeedUnitOfMeasurementSetting)reader.ReadByte();
      this.SpeedDamping = (DampingOptionSetting)reader.ReadByte();
      this.HeadingDamping = (DampingOptionSetting)reader.ReadByte();
      this.MaxSpeedMode = (MaxSpeedModeSetting)reader.ReadByte();
      this.BarGraphOption = (BarGraphOptionSetting)reader.ReadByte();
      this.DeviceOperationOption = (DeviceOperationOptionSetting)reader.ReadByte();
    }
  }
}
