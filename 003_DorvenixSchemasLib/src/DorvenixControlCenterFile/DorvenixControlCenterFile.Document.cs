/*
 * Defines XML-serializable classes for a track-capture document. Its root element,
 * DorvenixControlCenter, holds a creation time, a set of metadata tags and one captured track, and
 * the track carries device, sailor and boat details and a list of trackpoints. Each class keeps
 * its data in public double-underscore fields that carry the XmlSerializer attributes, while
 * public properties marked XmlIgnore give typed access, so reading and writing XML goes through
 * the fields alone. Optional value-type members pair with a bool ...Specified field that the
 * property setters raise. Reference-type properties create empty children on first read, so merely
 * reading a getter changes what a later serialization writes.
 */
namespace Dorvenix.SchemasLib.DorvenixControlCenterFile {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Wrapper placed in the Trackpoints element of a captured track. Its list-style members all
    /// delegate to TrackpointCollection, so any call, even Count, first creates an empty collection
    /// if the field is still null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrackpointsType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class TrackpointsType {
        /// <summary>
        /// Only this field is serialized. Because XmlElement sits on a collection member, the items
        /// appear as sibling Trackpoint elements directly inside Trackpoints, with no extra
        /// wrapper. The field stays null until it is read through TrackpointCollection or filled by
        /// deserialization, and while it is null no Trackpoint elements are written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(TrackpointType), ElementName="Trackpoint", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TrackpointTypeCollection __TrackpointCollection;
        
        /// <summary>
        /// DispId -4 marks this as the enumerator member for COM clients. The public GetEnumerator
        /// method alone also lets a C# foreach walk the trackpoints, even though this class
        /// declares no enumerable interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return TrackpointCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Hands back whatever the collection's Add returns. On the first add, reading
        /// TrackpointCollection creates the backing collection.
        /// </summary>
        public TrackpointType Add(TrackpointType obj) {
            return TrackpointCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only by position here; replacing an item at an index has to go through
        /// TrackpointCollection directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TrackpointType this[int index] {
            get {
                return TrackpointCollection[index];
            }
        }
        
        /// <summary>
        /// Reading Count on a fresh object allocates an empty collection as a side effect, so
        /// afterwards __TrackpointCollection is no longer null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return TrackpointCollection.Count;
            }
        }
        
        public void Clear() {
            TrackpointCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by position, then passes that object rather than the index to the
        /// collection's Remove, and returns the looked-up object to the caller.
        /// </summary>
        public TrackpointType Remove(int index) {
            TrackpointType tmp = TrackpointCollection[index];
            TrackpointCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            TrackpointCollection.Remove(obj);
        }
        
        /// <summary>
        /// Lazy accessor for the serialized field: it never returns null. Assigning null through
        /// the setter only makes the next read create a new empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TrackpointTypeCollection TrackpointCollection {
            get {
                if ((this.__TrackpointCollection == null)) {
                    this.__TrackpointCollection = new TrackpointTypeCollection();
                }
                return this.__TrackpointCollection;
            }
            set {
                this.__TrackpointCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Sailor details written as three string attributes. These fields have no Specified flag; a
    /// null string simply leaves its attribute out of the output.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SailorInfoType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SailorInfoType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="firstName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __firstName;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lastName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __lastName;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="yachtClub", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __yachtClub;
        
        /// <summary>
        /// These XmlIgnore properties only forward to the attributed fields. The XML names come
        /// from AttributeName on the fields, so renaming a property or a field leaves the document
        /// format unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string firstName {
            get {
                return this.__firstName;
            }
            set {
                this.__firstName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string lastName {
            get {
                return this.__lastName;
            }
            set {
                this.__lastName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string yachtClub {
            get {
                return this.__yachtClub;
            }
            set {
                this.__yachtClub = value;
            }
        }
    }
    
    /// <summary>
    /// One captured track: name, download time, colour and point count are written as attributes,
    /// while time zone, the latitude/longitude bounds, device, sailor and boat details and the
    /// trackpoints are written as qualified child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CapturedTrackType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CapturedTrackType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="downloadedOn", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __downloadedOn;
        
        /// <summary>
        /// XmlSerializer pairs a bool member named after another member plus Specified with that
        /// member. While this flag is false, __downloadedOn is not written; when the attribute is
        /// present on read, the flag is set to true. Every Specified field below works the same way
        /// for its partner.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __downloadedOnSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="color", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __color;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __colorSpecified;
        
        /// <summary>
        /// A plain stored count; no member here derives it from Trackpoints or checks it against
        /// Trackpoints.Count.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="numberTrkpts", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __numberTrkpts;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __numberTrkptsSpecified;
        
        /// <summary>
        /// Written as a TimeZone child element, not an attribute; Form Qualified places the element
        /// name in the document namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TimeZone", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __TimeZone;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TimeZoneSpecified;
        
        /// <summary>
        /// The four bounds are independent doubles, each with its own flag, so any subset of them
        /// can be written. Nothing here checks that a Min value does not exceed its Max.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MinLatitude", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="double", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __MinLatitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinLatitudeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MaxLatitude", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="double", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __MaxLatitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MaxLatitudeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MinLongitude", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="double", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __MinLongitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinLongitudeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MaxLongitude", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="double", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __MaxLongitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MaxLongitudeSpecified;
        
        /// <summary>
        /// With IsNullable false, a null child reference is omitted from the output rather than
        /// written as an xsi:nil element; the same holds for the SailorInfo, BoatInfo and
        /// Trackpoints fields below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(DeviceInfoType), ElementName="DeviceInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeviceInfoType __DeviceInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(SailorInfoType), ElementName="SailorInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SailorInfoType __SailorInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(BoatInfoType), ElementName="BoatInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BoatInfoType __BoatInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(TrackpointsType), ElementName="Trackpoints", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TrackpointsType __Trackpoints;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string name {
            get {
                return this.__name;
            }
            set {
                this.__name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime downloadedOn {
            get {
                return this.__downloadedOn;
            }
            // Setting through the property always raises the flag, so assigning even the
            // constructor's default makes the attribute appear in output. Assigning __downloadedOn
            // directly leaves the flag unchanged.
            set {
                this.__downloadedOn = value;
                this.__downloadedOnSpecified = true;
            }
        }
        
        /// <summary>
        /// Converts between UTC and the stored local time. Example: on a machine at UTC+2, setting
        /// 10:00 UTC stores 12:00 local, and reading returns 10:00 UTC again. A value of Kind
        /// Unspecified is treated as UTC by ToLocalTime on set and as local by ToUniversalTime on
        /// get.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime downloadedOnUtc {
            get {
                return this.__downloadedOn.ToUniversalTime();
            }
            set {
                this.__downloadedOn = value.ToLocalTime();
                this.__downloadedOnSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int color {
            get {
                return this.__color;
            }
            set {
                this.__color = value;
                this.__colorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int numberTrkpts {
            get {
                return this.__numberTrkpts;
            }
            set {
                this.__numberTrkpts = value;
                this.__numberTrkptsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int TimeZone {
            get {
                return this.__TimeZone;
            }
            set {
                this.__TimeZone = value;
                this.__TimeZoneSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double MinLatitude {
            get {
                return this.__MinLatitude;
            }
            set {
                this.__MinLatitude = value;
                this.__MinLatitudeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double MaxLatitude {
            get {
                return this.__MaxLatitude;
            }
            set {
                this.__MaxLatitude = value;
                this.__MaxLatitudeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double MinLongitude {
            get {
                return this.__MinLongitude;
            }
            set {
                this.__MinLongitude = value;
                this.__MinLongitudeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double MaxLongitude {
            get {
                return this.__MaxLongitude;
            }
            set {
                this.__MaxLongitude = value;
                this.__MaxLongitudeSpecified = true;
            }
        }
        
        /// <summary>
        /// Reading DeviceInfo on an object without one creates an empty DeviceInfoType, and
        /// serialization then writes a DeviceInfo element for it. To test whether a device entry
        /// was present, check __DeviceInfo for null instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeviceInfoType DeviceInfo {
            get {
                if ((this.__DeviceInfo == null)) {
                    this.__DeviceInfo = new DeviceInfoType();
                }
                return this.__DeviceInfo;
            }
            set {
                this.__DeviceInfo = value;
            }
        }
        
        /// <summary>
        /// Same lazy pattern as DeviceInfo: the first read of SailorInfo creates an empty
        /// SailorInfoType whose three attributes are null, so only a bare SailorInfo element is
        /// written for it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SailorInfoType SailorInfo {
            get {
                if ((this.__SailorInfo == null)) {
                    this.__SailorInfo = new SailorInfoType();
                }
                return this.__SailorInfo;
            }
            set {
                this.__SailorInfo = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BoatInfoType BoatInfo {
            get {
                if ((this.__BoatInfo == null)) {
                    this.__BoatInfo = new BoatInfoType();
                }
                return this.__BoatInfo;
            }
            set {
                this.__BoatInfo = value;
            }
        }
        
        /// <summary>
        /// The first read creates an empty TrackpointsType. Its collection stays null until it is
        /// used, so the Trackpoints element is written with no Trackpoint children.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TrackpointsType Trackpoints {
            get {
                if ((this.__Trackpoints == null)) {
                    this.__Trackpoints = new TrackpointsType();
                }
                return this.__Trackpoints;
            }
            set {
                this.__Trackpoints = value;
            }
        }
        
        /// <summary>
        /// Seeds __downloadedOn with the local current time but leaves __downloadedOnSpecified
        /// false, so a new track writes no downloadedOn attribute until the property is set.
        /// Deserialization overwrites the seed when the attribute is present.
        /// </summary>
        public CapturedTrackType() {
            this.__downloadedOn = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Boat details as attributes only. The strings are omitted when null, and the int and decimal
    /// members follow the Specified-flag rule.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BoatInfoType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class BoatInfoType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="boatName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __boatName;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="sailNumber", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __sailNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="boatClass", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __boatClass;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="boatClassInt", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __boatClassInt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __boatClassIntSpecified;
        
        /// <summary>
        /// Mapped to xs:decimal, so the length round-trips as decimal text without binary
        /// floating-point rounding.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="boatLength", DataType="decimal")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __boatLength;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __boatLengthSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="hullNumber", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __hullNumber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __hullNumberSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string boatName {
            get {
                return this.__boatName;
            }
            set {
                this.__boatName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sailNumber {
            get {
                return this.__sailNumber;
            }
            set {
                this.__sailNumber = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string boatClass {
            get {
                return this.__boatClass;
            }
            set {
                this.__boatClass = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int boatClassInt {
            get {
                return this.__boatClassInt;
            }
            set {
                this.__boatClassInt = value;
                this.__boatClassIntSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal boatLength {
            get {
                return this.__boatLength;
            }
            set {
                this.__boatLength = value;
                this.__boatLengthSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int hullNumber {
            get {
                return this.__hullNumber;
            }
            set {
                this.__hullNumber = value;
                this.__hullNumberSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Same wrapper shape as TrackpointsType, for repeated MetadataTag elements; every member
    /// delegates to MetadataTagCollection and so creates the collection on first use.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MetadataTagsType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MetadataTagsType {
        /// <summary>
        /// Serialized as sibling MetadataTag elements inside MetadataTags; while this field is
        /// null, no tags are written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(MetadataTagType), ElementName="MetadataTag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MetadataTagTypeCollection __MetadataTagCollection;
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return MetadataTagCollection.GetEnumerator();
        }
        
        public MetadataTagType Add(MetadataTagType obj) {
            return MetadataTagCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataTagType this[int index] {
            get {
                return MetadataTagCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return MetadataTagCollection.Count;
            }
        }
        
        public void Clear() {
            MetadataTagCollection.Clear();
        }
        
        /// <summary>
        /// Fetches the item by position, removes it by passing the object to the collection, and
        /// returns it.
        /// </summary>
        public MetadataTagType Remove(int index) {
            MetadataTagType tmp = MetadataTagCollection[index];
            MetadataTagCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            MetadataTagCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataTagTypeCollection MetadataTagCollection {
            get {
                if ((this.__MetadataTagCollection == null)) {
                    this.__MetadataTagCollection = new MetadataTagTypeCollection();
                }
                return this.__MetadataTagCollection;
            }
            set {
                this.__MetadataTagCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Content of the root element: a createdOn attribute plus MetadataTags and CapturedTrack
    /// children, each of which is written only while its field is non-null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DorvenixControlCenterType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DorvenixControlCenterType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="createdOn", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __createdOn;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __createdOnSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(MetadataTagsType), ElementName="MetadataTags", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MetadataTagsType __MetadataTags;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CapturedTrackType), ElementName="CapturedTrack", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CapturedTrackType __CapturedTrack;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime createdOn {
            get {
                return this.__createdOn;
            }
            set {
                this.__createdOn = value;
                this.__createdOnSpecified = true;
            }
        }
        
        /// <summary>
        /// Same conversion as downloadedOnUtc. Example: on a machine at UTC-5, a stored 07:00 local
        /// time reads back as 12:00 UTC, and setting 12:00 UTC stores 07:00 local and raises the
        /// flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime createdOnUtc {
            get {
                return this.__createdOn.ToUniversalTime();
            }
            set {
                this.__createdOn = value.ToLocalTime();
                this.__createdOnSpecified = true;
            }
        }
        
        /// <summary>
        /// Reading MetadataTags creates an empty wrapper, so the document then gains an empty
        /// MetadataTags element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataTagsType MetadataTags {
            get {
                if ((this.__MetadataTags == null)) {
                    this.__MetadataTags = new MetadataTagsType();
                }
                return this.__MetadataTags;
            }
            set {
                this.__MetadataTags = value;
            }
        }
        
        /// <summary>
        /// Reading CapturedTrack creates a new track whose own constructor seeds its download time,
        /// though that time stays unwritten until its flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CapturedTrackType CapturedTrack {
            get {
                if ((this.__CapturedTrack == null)) {
                    this.__CapturedTrack = new CapturedTrackType();
                }
                return this.__CapturedTrack;
            }
            set {
                this.__CapturedTrack = value;
            }
        }
        
        /// <summary>
        /// Seeds __createdOn with the local current time while __createdOnSpecified stays false.
        /// The attribute is therefore written only after createdOn or createdOnUtc is assigned, or
        /// after it has been read from XML.
        /// </summary>
        public DorvenixControlCenterType() {
            this.__createdOn = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// The class to hand to XmlSerializer: it adds only the root element name and namespace to the
    /// inherited members. Deserializing a document whose root element or namespace differs makes
    /// the serializer throw InvalidOperationException.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="DorvenixControlCenter", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter", IsNullable=false)]
    public class DorvenixControlCenter : DorvenixControlCenterType {
    }
}
