/*
 * Holds owner and boat details kept on firmware 2.0 or earlier devices, plus the firmware and
 * hardware byte codes that the connection's legacy detection decodes. The body is read and written
 * field by field in one fixed order, with each text field given a fixed width. Both methods must
 * keep that order and those widths in step.
 */
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class UserInformationRecord : FixedLengthRecordWithHeader
    {
        /// <summary>
        /// Only SC1 is defined. The constructor sets it, so a newly built record writes type 1,
        /// while a read keeps whatever byte the device sent, even one with no name.
        /// </summary>
        private enum UserInformationRecordType : byte
        {
            SC1 = 1,
        };
        
        private string _firstName;
        private string _lastName;
        private string _yachtClub;
        private string _boatName;
        private string _sailNo;
        /// <summary>
        /// A byte code rather than a major/minor pair. The connection maps 2 to 1.0 and 6 to 2.0
        /// and rejects every other value.
        /// </summary>
        private byte _firmwareVersionNo;
        private byte _hardwareVersionNo;
        private UserInformationRecordType _userInformationRecordType;
        private int _boatClass;
        private float _boatLength;
        private int _hullNo;
        
        public UserInformationRecord() : base(RecordHeader.UserInformation, 463)
        {
            _userInformationRecordType = UserInformationRecordType.SC1;
        }

        public byte FirmwareVersionNo
        {
            get { return _firmwareVersionNo; }
            set { _firmwareVersionNo = value; }
        }

        public byte HardwareVersionNo
        {
            get { return _hardwareVersionNo; }
            set { _hardwareVersionNo = value; }
        }

        /// <summary>
        /// The setters trim text and turn null into an empty string. DoReadRecordBody assigns the
        /// fields directly, so text read from the device is not trimmed.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value != null ? value.Trim() : string.Empty; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value != null ? value.Trim() : string.Empty; }
        }

        public string YachtClub
        {
            get { return _yachtClub; }
            set { _yachtClub = value != null ? value.Trim() : string.Empty; }
        }

        public string BoatName
        {
            get { return _boatName; }
            set { _boatName = value != null ? value.Trim() : string.Empty; }
        }

        public string SailNo
        {
            get { return _sailNo; }
            set { _sailNo = value != null ? value.Trim() : string.Empty; }
        }

        public int BoatClass
        {
            get { return _boatClass; }
            set { _boatClass = value; }
        }

        public float BoatLength
        {
            get { return _boatLength; }
            set { _boatLength = value; }
        }

        public int HullNo
        {
            get { return _hullNo; }
            set { _hullNo = value; }
        }
        
        protected override void DoReadRecordBody(FtdiReader reader)
        {
            _userInformationRecordType = (UserInformationRecordType)reader.ReadByte();
            _firmwareVersionNo = reader.ReadByte();
            _hardwareVersionNo = reader.ReadByte();
            // Text widths are 16 for the names and sail number and 32 for club and boat name;
            // changing one shifts every later field.
            _firstName = reader.ReadString(16);
            _lastName = reader.ReadString(16);
            _yachtClub = reader.ReadString(32);
            _boatName = reader.ReadString(32);
            _sailNo = reader.ReadString(16);
            _boatClass = reader.ReadInt32();
            _boatLength = reader.ReadSingle();
            _hullNo = reader.ReadInt32();
        }

        /// <summary>
        /// Writes the same fields in the same order and widths as the read, so the two methods must
        /// change together.
        /// </summary>
        protected override void DoWriteRecordBody(FtdiWriter writer)
        {
            writer.Write((byte)_userInformationRecordType);
            writer.Write(_firmwareVersionNo);
            writer.Write(_hardwareVersionNo);
            writer.Write(_firstName, 16);
            writer.Write(_lastName, 16);
            writer.Write(_yachtClub, 32);
            writer.Write(_boatName, 32);
            writer.Write(_sailNo, 16);
            writer.Write(_boatClass);
            writer.Write(_boatLength);
            writer.Write(_hullNo);
        }
    }
}
