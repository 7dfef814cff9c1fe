/*
 * Holds the sailor and boat details of a track. Create reads them from the captured track's sailor
 * and boat sections, and TrackFileWrapper.ConvertToFile writes them back there.
 */
using System;
using Dorvenix.SchemasLib.DorvenixControlCenterFile;

namespace Dorvenix.CoreLib  {
	public class UserInformation {
		public UserInformation(string firstName, string lastName, string yachtClub, string boatName, string boatClassDescription, int hullNo, string sailNo) {
			FirstName = firstName;
			LastName = lastName;
			YachtClub = yachtClub;
			BoatName = boatName;
			BoatClassDescription = boatClassDescription;
			HullNo = hullNo;
			SailNo = sailNo;
		}

		/// <summary>
		/// Every string setter trims and turns null into empty. Since the constructor sets them
		/// all, these getters never return null.
		/// </summary>
		public string FirstName {
			get { return _firstName; }
			set { _firstName = value != null ? value.Trim() : string.Empty; }
		}
		public string LastName {
			get { return _lastName; }
			set { _lastName = value != null ? value.Trim() : string.Empty; }
		}
		public string YachtClub {
			get { return _yachtClub; }
			set { _yachtClub = value != null ? value.Trim() : string.Empty; }
		}
		public string BoatName {
			get { return _boatName; }
			set { _boatName = value != null ? value.Trim() : string.Empty; }
		}
		public string SailNo {
			get { return _sailNo; }
			set { _sailNo = value != null ? value.Trim() : string.Empty; }
		}
		public string BoatClassDescription {
			get { return _boatClassDescription; }
			set { _boatClassDescription = value != null ? value.Trim() : string.Empty; }
		}
		/// <summary>
		/// The hull number is kept exactly as given, with no range check.
		/// </summary>
		public int HullNo { get; set; }

		/// <summary>
		/// Passes the sailor and boat section fields straight to the constructor, whose setters do
		/// the trimming. Only a null file is checked here.
		/// </summary>
		internal static UserInformation Create(DorvenixControlCenter vccFile) {
			if (vccFile == null) {
				throw new ArgumentNullException("vccFile");
			}
			var ct = vccFile.CapturedTrack;
			return new UserInformation(ct.SailorInfo.firstName, ct.SailorInfo.lastName, ct.SailorInfo.yachtClub, ct.BoatInfo.boatName, ct.BoatInfo.boatClass, ct.BoatInfo.hullNumber, ct.BoatInfo.sailNumber);
		}

		private string _firstName, _lastName, _yachtClub, _boatName, _sailNo, _boatClassDescription;
	}
}
