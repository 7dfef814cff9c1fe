/*
 * Holds one track file in memory as names, a serial number, optional sailor and boat details and
 * the track's points, and converts between that state and the XML file model. Load parses a stream
 * into the file model, and CreateFromFile splits it into Trackpoints, UserInformation and the name
 * fields; CreateNew builds the same state from plain values instead. ConvertToFile reverses the
 * mapping, and Save, ConvertToXml and both exporters need at least one trackpoint. Every property
 * setter sets IsDirty, and only a completed Save clears it; wrappers read from a file start clean
 * and new ones start dirty.
 */
using System;
using System.IO;
using System.Xml;
using Dorvenix.SchemasLib.DorvenixControlCenterFile;

namespace Dorvenix.CoreLib {
	/// <summary>
	/// A wrapper around objects representing data and functionality at the file level.
	/// </summary>
	public class TrackFileWrapper : ISaveable {
		private string _sailorName;
		private string _boatName;
		private string _sailNo;
		private string _serialNo;
		private UserInformation _userInformation;
		private Trackpoints _trackpoints;

		// Each setter marks the wrapper dirty, as what it sets is written by Save.
		public string SailorName { get { return _sailorName; } set { _sailorName = value; IsDirty = true; } }
		public string BoatName { get { return _boatName; } set { _boatName = value; IsDirty = true; } }
		public string SailNo { get { return _sailNo; } set { _sailNo = value; IsDirty = true; } }
		public string SerialNo { get { return _serialNo; } set { _serialNo = value; IsDirty = true; } }
		public UserInformation UserInformation { get { return _userInformation; } set { _userInformation = value; IsDirty = true; } }
		public Trackpoints Trackpoints { get { return _trackpoints; } set { _trackpoints = value; IsDirty = true; } }

		public bool IsDirty { get; private set; }

		/// <summary>
		/// The setters mark the instance dirty, so the last assignment fixes the starting state:
		/// false for a loaded file, true for one built by CreateNew.
		/// </summary>
		private TrackFileWrapper(string sailorName, string boatName, string sailNo, string serialNo, UserInformation userInformation, Trackpoints trackpoints, bool isDirty) {
			SailorName = sailorName;
			BoatName = boatName;
			SailNo = sailNo;
			SerialNo = serialNo;
			UserInformation = userInformation;
			Trackpoints = trackpoints;
			IsDirty = isDirty;
		}

		/// <summary>
		/// Load and parse a full Dorvenix XML track file.
		/// </summary>
		/// <param name="filename">The location of the file.</param>
		/// <returns>A TrackFile populated from the xml in the file.</returns>
		public static TrackFileWrapper Load(string filename) {
			using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
				return Load(fs);
			}
		}

		/// <summary>
		/// Reading Length needs a stream that supports seeking; a zero-length stream is rejected
		/// before parsing is tried.
		/// </summary>
		public static TrackFileWrapper Load(Stream s) {
			if (s.Length == 0) {
				throw new ArgumentException("Cannot create Dorvenix track file from empty stream.");
			}
			var vccFile = FileHelper.GetFile<DorvenixControlCenter>(s);
			return CreateFromFile(vccFile);
		}

		internal static TrackFileWrapper CreateFromFile(DorvenixControlCenter vccFile) {
			var trackpoints = Trackpoints.Create(vccFile.CapturedTrack);
			var userInformation = UserInformation.Create(vccFile);
			string sailorName;
			string boatName;
			string sailNo;
			string serialNo;
			// The serial number always comes from the device section. Metadata tags take priority
			// for the names; only when none exist are they derived from the sailor and boat sections.
			DeriveMetaData(vccFile.CapturedTrack, out sailorName, out boatName, out sailNo, out serialNo);
			// Once any tag exists, all three names come from tags alone: a file with only a
			// BoatName tag ends up with an empty sailor name and sail number even if its sailor
			// and boat sections hold values.
			if (vccFile.MetadataTags != null && vccFile.MetadataTags.Count > 0) {
				ReadFromMetaDataTags(vccFile.MetadataTags, out sailorName, out boatName, out sailNo);
			}
			return new TrackFileWrapper(sailorName, boatName, sailNo, serialNo, userInformation, trackpoints, false);
		}

		/// <summary>
		/// Each name starts empty and the tags are walked in order, so a missing tag leaves its
		/// name empty, a repeated tag keeps its last value, and other tag names are ignored.
		/// </summary>
		private static void ReadFromMetaDataTags(MetadataTagsType tags, out string sailorName, out string boatName, out string sailNo) {
			sailorName = string.Empty;
			boatName = string.Empty;
			sailNo = string.Empty;
			foreach (MetadataTagType mt in tags) {
				switch (mt.name) {
					case TagNameType.SailorName:
						sailorName = mt.value;
						break;
					case TagNameType.BoatName:
						boatName = mt.value;
						break;
					case TagNameType.SailNo:
						sailNo = mt.value;
						break;
				}
			}
		}

		/// <summary>
		/// Missing sections and null or empty fields give empty strings; values that are present
		/// are trimmed.
		/// </summary>
		private static void DeriveMetaData(CapturedTrackType ct, out string sailorName, out string boatName, out string sailNo, out string serialNo) {
			var di = ct.DeviceInfo;
			serialNo = di != null ? (!string.IsNullOrEmpty(di.ftdiSerialNumber) ? di.ftdiSerialNumber.Trim() : string.Empty) : string.Empty;
			var si = ct.SailorInfo;
			if (si != null) {
				var firstName = !string.IsNullOrEmpty(si.firstName) ? si.firstName.Trim() : string.Empty;
				var lastName = !string.IsNullOrEmpty(si.lastName) ? si.lastName.Trim() : string.Empty;
                // The parts are joined with a space and then trimmed, so first name "Ann" with no
                // last name gives "Ann", not "Ann ".
                sailorName = string.Format("{0} {1}", firstName, lastName).Trim();
			} else {
				sailorName = string.Empty;
			}
			var bi = ct.BoatInfo;
			if (bi != null) {
				boatName = !string.IsNullOrEmpty(bi.boatName) ? bi.boatName.Trim() : string.Empty;
				sailNo = !string.IsNullOrEmpty(bi.sailNumber) ? bi.sailNumber.Trim() : string.Empty;
			} else {
				boatName = string.Empty;
				sailNo = string.Empty;
			}
		}

		/// <summary>
		/// Names are taken from userInformation, whose setters already trim and turn null into
		/// empty; an empty first name with last name "Lee" formats as " Lee" and trims to "Lee".
		/// </summary>
		public static TrackFileWrapper CreateNew(string serialNo, UserInformation userInformation, Trackpoints trackpoints) {
			var sailorName = string.Empty;
			var boatName = string.Empty;
			var sailNo = string.Empty;
			if (userInformation != null) {
				sailorName = string.Format("{0} {1}", userInformation.FirstName, userInformation.LastName).Trim();
				boatName = userInformation.BoatName;
				sailNo = userInformation.SailNo;
			}
			return new TrackFileWrapper(sailorName, boatName, sailNo, serialNo, userInformation, trackpoints, true);
		}

		/// <summary>
		/// Without UserInformation, ConvertToFile leaves the sailor and boat sections unfilled, so
		/// these names reach the file only as metadata tags.
		/// </summary>
		public static TrackFileWrapper CreateNew(string serialNo, string sailorName, string boatName, string sailNo, Trackpoints trackpoints) {
			return new TrackFileWrapper(sailorName, boatName, sailNo, serialNo, null, trackpoints, true);
		}

		/// <summary>
		/// Both exports use the track name as the title and refuse a track with no points.
		/// </summary>
		public XmlDocument ExportToGpx() {
			if (Trackpoints == null || Trackpoints.Count == 0) {
				throw new ArgumentException("Cannot export a file without any trackpoints.");
			}
			return GpxExportHelper.Export(Trackpoints.Name, Trackpoints);
		}
		public XmlDocument ExportToKml(bool includeTimestamps) {
			if (Trackpoints == null || Trackpoints.Count == 0) {
				throw new ArgumentException("Cannot export a file without any trackpoints.");
			}
			return KmlExportHelper.Export(Trackpoints.Name, Trackpoints, includeTimestamps);
		}

		/// <summary>
		/// Convert this instance of my classes back to a valid Dorvenix xml file.
		/// </summary>
		/// <returns>An XML Dorvenix Track file.</returns>
		public XmlDocument ConvertToXml() {
			return FileHelper.SerializeToXml(ConvertToFile());
		}

		/// <summary>
		/// Builds a new file model stamped with the current local time. Bounds is set whenever the
		/// collection holds points, so the empty check has to come before Bounds is read.
		/// </summary>
		internal DorvenixControlCenter ConvertToFile() {
			if (Trackpoints == null || Trackpoints.Count == 0) {
				throw new ArgumentException("Cannot create a file without any trackpoints.");
			}
			var vccFile = new DorvenixControlCenter { createdOn = DateTime.Now };
			// AddMetadataTag drops empty names. On reload, CreateFromFile prefers these tags over
			// the sailor and boat sections.
			AddMetadataTag(vccFile, TagNameType.BoatName, BoatName);
			AddMetadataTag(vccFile, TagNameType.SailNo, SailNo);
			AddMetadataTag(vccFile, TagNameType.SailorName, SailorName);
			vccFile.CapturedTrack = new CapturedTrackType { name = Trackpoints.Name, downloadedOnUtc = Trackpoints.DownloadedOn, MaxLatitude = Trackpoints.Bounds.NorthEastCorner.Latitude, MaxLongitude = Trackpoints.Bounds.NorthEastCorner.Longitude, MinLatitude = Trackpoints.Bounds.SouthWestCorner.Latitude, MinLongitude = Trackpoints.Bounds.SouthWestCorner.Longitude, numberTrkpts = Trackpoints.Count };
			// Points are written in timestamp order, because Trackpoints enumerates its sorted
			// list.
			foreach (var tp in Trackpoints) {
				var tpType = new TrackpointType { dateTime = tp.Timestamp, heading = tp.Heading, speed = tp.Speed, latitude = tp.Position.Latitude, longitude = tp.Position.Longitude };
				vccFile.CapturedTrack.Trackpoints.Add(tpType);
			}
			// These sections are filled only from UserInformation, not from the name properties.
			// Changing SailorName therefore changes the tag but not the sailor section.
			if (UserInformation != null) {
				vccFile.CapturedTrack.SailorInfo.firstName = UserInformation.FirstName;
				vccFile.CapturedTrack.SailorInfo.lastName = UserInformation.LastName;
				vccFile.CapturedTrack.SailorInfo.yachtClub = UserInformation.YachtClub;
				vccFile.CapturedTrack.BoatInfo.boatName = UserInformation.BoatName;
				vccFile.CapturedTrack.BoatInfo.boatClass = UserInformation.BoatClassDescription;
				vccFile.CapturedTrack.BoatInfo.hullNumber = UserInformation.HullNo;
				vccFile.CapturedTrack.BoatInfo.sailNumber = UserInformation.SailNo;
			}
			vccFile.CapturedTrack.DeviceInfo.ftdiSerialNumber = SerialNo;
			return vccFile;
		}

		/// <summary>
		/// Skipping null or empty values means a cleared name leaves no tag at all.
		/// </summary>
		private static void AddMetadataTag(DorvenixControlCenter file, TagNameType type, string value) {
			if (string.IsNullOrEmpty(value)) {
				return;
			}
			var mt = new MetadataTagType { name = type, value = value };
			file.MetadataTags.MetadataTagCollection.Add(mt);
		}

		/// <summary>
		/// Conversion runs before the stream is touched, so an empty track throws before anything
		/// is written. The caller's stream is disposed here, and IsDirty is cleared only after the
		/// XML has been written.
		/// </summary>
		public void Save(Stream streamToSaveTo) {
			var f = ConvertToFile();
			using (streamToSaveTo) {
				var xml = FileHelper.SerializeToXml(f);
				xml.Save(streamToSaveTo);
			}
			IsDirty = false;
		}

		public void Save(string filename) {
			SaveableHelper.Save(this, filename);
		}

		/// <summary>
		/// Rewrites the names and track title of a file on disk. The title setter trims the title
		/// and turns null into empty.
		/// </summary>
		public static void ChangeMetadata(string filename, string sailorName, string boatName, string sailNo, string trackTitle) {
			var fileInfo = new FileInfo(filename);
			if (fileInfo.IsReadOnly) {
				throw new ApplicationException("Track file is read-only.");
			}
			TrackFileWrapper trackFile;
			// The read stream is closed before the file is written again. The track is converted
			// in memory first, so a track that cannot be saved leaves the file as it was.
			using (var fs = fileInfo.OpenRead()) {
				trackFile = Load(fs);
			}
			trackFile.SailorName = sailorName;
			trackFile.BoatName = boatName;
			trackFile.SailNo = sailNo;
			trackFile.Trackpoints.Name = trackTitle;

			// MemoryStream.ToArray still returns the contents after Save has closed the stream.
			var converted = new MemoryStream();
			trackFile.Save(converted);
			File.WriteAllBytes(filename, converted.ToArray());
		}
	}
}
