/*
 * Models named identities for connected devices and a list of them that is loaded from and saved
 * to an XML schema file. Each DeviceIdentifier pairs a device family and serial number with at
 * least one of sailor name, boat name or sail number, and renders them as a display label.
 * DeviceIdentifiers looks entries up by family and serial number and tracks an IsDirty flag.
 * Loading clears that flag, InsertOrReplace sets it and a stream save clears it again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using Dorvenix.CoreLib;
using Dorvenix.SchemasLib.DeviceIdentifiers1_0;
using DeviceIdentifiers1_0 = Dorvenix.SchemasLib.DeviceIdentifiers1_0;

namespace Dorvenix.DeviceLib
{
    /// <summary>
    /// Immutable once built: the constructors reject an empty serial number or a set of names that
    /// is all null or empty, so every instance carries at least one name field.
    /// </summary>
    public class DeviceIdentifier
    {
        //
        // Constructors
        //

        private DeviceIdentifier(DeviceFamily deviceFamily, string serialNo, string sailorName, string boatName, string sailNo)
            : this(deviceFamily, serialNo, serialNo, sailorName, boatName, sailNo)
        {
        }

        /// <summary>
        /// Null or empty optional strings are stored as String.Empty, so the properties are never
        /// null after construction.
        /// </summary>
        private DeviceIdentifier(DeviceFamily deviceFamily, string serialNo, string caseSerialNo, string sailorName, string boatName, string sailNo)
        {
            DeviceFamily = deviceFamily;

            if (String.IsNullOrEmpty(serialNo))
                throw new ArgumentException("A serial number must be supplied.");
            SerialNo = serialNo;

            CaseSerialNo = !String.IsNullOrEmpty(caseSerialNo) ? caseSerialNo : String.Empty;
            
            if (!IsSufficientInformation(sailorName, boatName, sailNo))
                throw new ArgumentException("Insufficient information provided to create a device identifier.");

            SailorName = sailorName ?? String.Empty;
            BoatName = boatName ?? String.Empty;
            SailNo = sailNo ?? String.Empty;
        }

        /// <summary>
        /// Requires only one of the three fields to be non-empty; for example, a sail number alone
        /// is enough.
        /// </summary>
        private static bool IsSufficientInformation(string sailorName, string boatName, string sailNo)
        {
            return !String.IsNullOrEmpty(sailorName) || !String.IsNullOrEmpty(boatName) || !String.IsNullOrEmpty(sailNo);
        }

        public DeviceFamily DeviceFamily { get; private set; }
        public string SerialNo { get; private set; }
        public string CaseSerialNo { get; private set; }

        public string SailorName { get; private set; }
        public string BoatName { get; private set; }
        public string SailNo { get; private set; }

        public override string ToString()
        {
            return RenderForOutput(SailorName, BoatName, SailNo, CaseSerialNo);
        }

        /// <summary>
        /// Returns false with a null result instead of throwing when all three name fields are
        /// empty. For FTDI SpeedPuck and ProStart devices the supplied caseSerialNo is ignored and
        /// the device's own serial number is used as the case serial.
        /// </summary>
        public static bool TryCreate(ConnectedDevice cd, string caseSerialNo, string sailorName, string boatName, string sailNo,
            out DeviceIdentifier di)
        {
            if (IsSufficientInformation(sailorName, boatName, sailNo))
            {
                bool trailOnlySpeedPuck = cd.DeviceFamily == DeviceFamily.FtdiDevice && cd.DeviceType == DorvenixDeviceType.SpeedPuck;
                bool trailOnlyProStart = cd.DeviceFamily == DeviceFamily.FtdiDevice && cd.DeviceType == DorvenixDeviceType.ProStart;

                di = (trailOnlySpeedPuck || trailOnlyProStart) ? 
                    new DeviceIdentifier(cd.DeviceFamily, cd.SerialNo, sailorName, boatName, sailNo)
                    : new DeviceIdentifier(cd.DeviceFamily, cd.SerialNo, caseSerialNo, sailorName, boatName, sailNo);
                return true;
            }

            di = null;
            return false;
        }

        internal static DeviceIdentifier Create(DeviceIdentifierType dit)
        {
            // Maps the schema enum onto DeviceFamily by member name, so a schema value with no
            // same-named member makes Enum.Parse throw ArgumentException.
            var deviceFamily = (DeviceFamily) Enum.Parse(typeof (DeviceFamily), dit.deviceFamily.ToString());
            string serialNo = dit.serialNo;

            string sailorName = String.Empty;
            string boatName = String.Empty;
            string sailNo = String.Empty;
            string caseSerialNo = String.Empty;

            // If a tag name repeats, the last value wins; tag names outside these four cases are
            // ignored.
            foreach (MetadataTagType mtt in dit.MetadataTags)
            {
                switch (mtt.name)
                {
                    case TagNameType.CaseSerialNo:
                        caseSerialNo = mtt.value;
                        break;

                    case TagNameType.SailorName:
                        sailorName = mtt.value;
                        break;
                    
                    case TagNameType.BoatName:
                        boatName = mtt.value;
                        break;
                    
                    case TagNameType.SailNo:
                        sailNo = mtt.value;
                        break;
                
                    default:
                        break;
                }
            }

            // Throws ArgumentException if the entry had none of the three name tags, which aborts
            // loading the whole file.
            return new DeviceIdentifier(deviceFamily, serialNo, caseSerialNo, sailorName, boatName, sailNo);
        }

        /// <summary>
        /// Joins the non-empty fields in boat, sailor, sail-number order and appends the trimmed
        /// case serial in brackets. For example, boat "Aurora", no sailor, sail number "GBR 12" and
        /// case serial "A1" give "Aurora - GBR 12 [A1]".
        /// </summary>
        private static string RenderForOutput(string sailorName, string boatName, string sailNo, string caseSerialNo)
        {
            var sb = new StringBuilder();
            var tokens = new StringCollection();

            if (!String.IsNullOrEmpty(boatName)) tokens.Add(boatName);
            if (!String.IsNullOrEmpty(sailorName)) tokens.Add(sailorName);
            if (!String.IsNullOrEmpty(sailNo)) tokens.Add(sailNo);

            string[] target = new string[tokens.Count];
            tokens.CopyTo(target, 0);
            sb.Append(String.Join(" - ", target).Trim());

            if (!String.IsNullOrEmpty(caseSerialNo))
                sb.Append(String.Format(" [{0}]", caseSerialNo.Trim()));

            return sb.ToString();
        }
    }

    /// <summary>
    /// Entries are expected to be unique by family and serial number. The indexers and
    /// InsertOrReplace rely on this, although List.Add does not enforce it.
    /// </summary>
    public class DeviceIdentifiers : List<DeviceIdentifier>, ISaveable
    {
        //
        // Constructors
        //

        private DeviceIdentifiers(bool isDirty)
        {
            IsDirty = isDirty;
        }

        public bool IsDirty { get; private set; }

        /// <summary>
        /// Uses the connected device's family and serial number as the lookup key.
        /// </summary>
        public DeviceIdentifier this[ConnectedDevice cd]
        {
            get { return this[cd.DeviceFamily, cd.SerialNo]; }
        }

        /// <summary>
        /// Linear scan that returns the first match, using exact, case-sensitive serial comparison,
        /// or null when none matches.
        /// </summary>
        public DeviceIdentifier this[DeviceFamily deviceFamily, string serialNo]
        {
            get
            {
                DeviceIdentifier targetDi = null;
                foreach (DeviceIdentifier di in this)
                {
                    if (di.DeviceFamily == deviceFamily && di.SerialNo == serialNo)
                    {
                        targetDi = di;
                        break;
                    }
                }

                return targetDi;
            }
        }

        public static DeviceIdentifiers CreateNew()
        {
            // A new, unsaved list starts dirty so that it is reported as needing a save.
            return new DeviceIdentifiers(true);
        }

        public static DeviceIdentifiers CreateFromFile(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Device identifiers file not found.", filename);

            // The FileStream is opened here and is disposed by the stream overload.
            return CreateFromFile(new FileStream(filename, FileMode.Open));
        }
        
        public static DeviceIdentifiers CreateFromFile(Stream s)
        {
            // The stream is disposed here even on success or when it is empty; callers cannot
            // reuse it.
            using (s)
            {
                if (s.Length == 0)
                    throw new ArgumentException("Cannot create device identifiers from empty stream.");

                return CreateFromFile(
                    FileHelper.GetFile<DeviceIdentifiers1_0.DeviceIdentifiers>(s)
                );
            }
        }
       
        public bool Contains(DeviceFamily deviceFamily, string serialNo)
        {
            return this[deviceFamily, serialNo] != null;
        }

        /// <summary>
        /// Removes only the first entry with the same key, then appends the new one, so a replaced
        /// entry moves to the end of the list.
        /// </summary>
        public void InsertOrReplace(DeviceIdentifier di)
        {
            if (di == null) throw new ArgumentNullException("di");

            DeviceIdentifier targetDi = this[di.DeviceFamily, di.SerialNo];
            if (targetDi != null)
            {
                Remove(targetDi);
            }
            
            Add(di);
            IsDirty = true;
        }
      
        internal static DeviceIdentifiers CreateFromFile(DeviceIdentifiers1_0.DeviceIdentifiers fileToLoad)
        {
            // Loaded data starts clean, so IsDirty stays false until InsertOrReplace is called.
            var instance = new DeviceIdentifiers(false);
            foreach (object item in fileToLoad.DeviceIdentifierCollection)
            {
                // Each collection item is cast directly, so a non-DeviceIdentifierType item throws
                // InvalidCastException.
                var dit = ((DeviceIdentifierType) item);
                instance.Add(DeviceIdentifier.Create(dit));
            }

            return instance;
        }

        private DeviceIdentifiers1_0.DeviceIdentifiers ConvertToFile()
        {
            // Stamps the file with the current local time.
            var dis = new DeviceIdentifiers1_0.DeviceIdentifiers {updatedOn = DateTime.Now};

            foreach (DeviceIdentifier di in this)
            {
                var dit = new DeviceIdentifierType
                              {
                                  serialNo = di.SerialNo, 
                                  deviceFamily = DeviceIdentifiers1_0.DeviceFamily.FtdiDevice
                              };
                
                // Only non-empty fields become tags, which matches how Create reads them back with
                // String.Empty defaults.
                if (!String.IsNullOrEmpty(di.SailorName))
                    dit.MetadataTags.Add(new MetadataTagType {name = TagNameType.SailorName, value = di.SailorName});
                if (!String.IsNullOrEmpty(di.BoatName))
                    dit.MetadataTags.Add(new MetadataTagType {name = TagNameType.BoatName, value = di.BoatName});
                if (!String.IsNullOrEmpty(di.SailNo))
                    dit.MetadataTags.Add(new MetadataTagType {name = TagNameType.SailNo, value = di.SailNo});

                if (!String.IsNullOrEmpty(di.CaseSerialNo))
                    dit.MetadataTags.Add(new MetadataTagType {name = TagNameType.CaseSerialNo, value = di.CaseSerialNo});

                dis.DeviceIdentifierCollection.Add(dit);
            }

            return dis;
        }

        /// <summary>
        /// Saves the device identifiers file in XML to the given stream.
        /// </summary>
        /// <param name="streamToSaveTo">Stream to save the device identifiers file to</param>
        public void Save(Stream streamToSaveTo)
        {
            DeviceIdentifiers1_0.DeviceIdentifiers dis = ConvertToFile();
            // The caller's stream is disposed after writing, and IsDirty is cleared only if
            // serialization and the write complete without throwing.
            using (streamToSaveTo)
            {
                var doc = FileHelper.SerializeToXml(dis);
                doc.Save(streamToSaveTo);
            }
            IsDirty = false;
        }

        public void Save(string filename)
        {
            // Delegates path handling to SaveableHelper, passing this object as the ISaveable.
            SaveableHelper.Save(this, filename);
        }
    }
}
