/*
 * Defines the XML-serializable shapes for track points, device details and metadata tags, plus
 * ArrayList-based collections that give typed access to track points and tags. Each optional
 * attribute lives in a raw public field that XmlSerializer writes. That field is paired with an
 * ignored bool named after it with a Specified suffix. By the serializer's naming rule, the
 * attribute is written only while that flag is true, and reading a document sets the flag when the
 * attribute is present. The public properties are what callers use: each setter stores the value
 * and raises the matching flag. A value assigned straight to a raw field therefore stays unwritten
 * until its flag is set too. Warning 1591, about missing XML doc comments, is off for the whole
 * file.
 */
#pragma warning disable 1591

namespace Dorvenix.SchemasLib.DorvenixControlCenterFile {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds one recorded position with its time, heading and speed, all written as XML attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrackpointType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    public class TrackpointType {
        
        /// <summary>
        /// XmlIgnore keeps the flags themselves out of the XML. XmlSerializer reads each one to
        /// decide whether the same-named raw field is written, so a false flag drops the attribute
        /// even when the field holds a value such as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __dateTimeSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __headingSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __speedSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __latitudeSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __longitudeSpecified;
        
        /// <summary>
        /// The raw values carry the XML attributes. EditorBrowsable Advanced hides them from basic
        /// code completion, steering callers to the properties that keep the flags in step.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dateTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __dateTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="heading", DataType="float")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public float __heading;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="speed", DataType="float")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public float __speed;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="latitude", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __latitude;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="longitude", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __longitude;
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime dateTime {
            get {
                return this.__dateTime;
            }
            // Assigning any value, even the current one, marks the time for output; no property
            // can clear the flag again.
            set {
                this.__dateTime = value;
                this.__dateTimeSpecified = true;
            }
        }
        
        /// <summary>
        /// UTC view of the same stored time. The getter converts the stored value with
        /// ToUniversalTime, and the setter stores the local equivalent. For example, on a machine
        /// at UTC+2, setting 10:00 UTC stores 12:00 local, and reading it back gives 10:00 UTC.
        /// ToLocalTime treats a value whose Kind is Unspecified as UTC.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime dateTimeUtc {
            get {
                return this.__dateTime.ToUniversalTime();
            }
            set {
                this.__dateTime = value.ToLocalTime();
                this.__dateTimeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public float heading {
            get {
                return this.__heading;
            }
            set {
                this.__heading = value;
                this.__headingSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public float speed {
            get {
                return this.__speed;
            }
            set {
                this.__speed = value;
                this.__speedSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double latitude {
            get {
                return this.__latitude;
            }
            set {
                this.__latitude = value;
                this.__latitudeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double longitude {
            get {
                return this.__longitude;
            }
            set {
                this.__longitude = value;
                this.__longitudeSpecified = true;
            }
        }
        
        /// <summary>
        /// The stored time starts at the moment of construction, but its flag stays false. This
        /// default is therefore not written until dateTime or dateTimeUtc is assigned.
        /// </summary>
        public TrackpointType() {
            this.__dateTime = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Version numbers of a device, each a single byte written as an unsignedByte attribute, plus a
    /// serial-number string.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DeviceInfoType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    public class DeviceInfoType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __hardwareVersionNumberSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __softwareVersionNumberSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __firmwareVersionNumberSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="hardwareVersionNumber", DataType="unsignedByte")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte __hardwareVersionNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="softwareVersionNumber", DataType="unsignedByte")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte __softwareVersionNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="firmwareVersionNumber", DataType="unsignedByte")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte __firmwareVersionNumber;
        
        /// <summary>
        /// This string has no Specified flag. XmlSerializer leaves out a null string attribute, so
        /// setting null is how it is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ftdiSerialNumber", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ftdiSerialNumber;
        
        [System.Xml.Serialization.XmlIgnore()]
        public byte hardwareVersionNumber {
            get {
                return this.__hardwareVersionNumber;
            }
            set {
                this.__hardwareVersionNumber = value;
                this.__hardwareVersionNumberSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public byte softwareVersionNumber {
            get {
                return this.__softwareVersionNumber;
            }
            set {
                this.__softwareVersionNumber = value;
                this.__softwareVersionNumberSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public byte firmwareVersionNumber {
            get {
                return this.__firmwareVersionNumber;
            }
            set {
                this.__firmwareVersionNumber = value;
                this.__firmwareVersionNumberSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string ftdiSerialNumber {
            get {
                return this.__ftdiSerialNumber;
            }
            set {
                this.__ftdiSerialNumber = value;
            }
        }
        
        public DeviceInfoType() {
        }
    }
    
    /// <summary>
    /// Typed wrapper over ArrayList for track points. The members declared with new only hide the
    /// base ones. A call made through an ArrayList or IList reference goes to the untyped base
    /// method and can store any object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class TrackpointTypeCollection : System.Collections.ArrayList {
        
        public new TrackpointType Add(TrackpointType obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates a point with default values, appends it and returns it so the caller can fill it
        /// in place. Its time flag stays false until a time is set.
        /// </summary>
        public new TrackpointType Add() {
            return this.Add(new TrackpointType());
        }
        
        public new void Insert(int index, TrackpointType obj) {
            base.Insert(index, obj);
        }
        
        public new void Remove(TrackpointType obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts, so an element of another type, stored through the base type, throws
        /// InvalidCastException here.
        /// </summary>
        public new TrackpointType this[int index] {
            get {
                return (TrackpointType)base[index];
            }
            set {
                base[index] = value;
            }
        }
        
        public TrackpointTypeCollection() {
        }
    }
    
    /// <summary>
    /// Follows the same typed ArrayList pattern for metadata tags; calls made through the base type
    /// are untyped here too.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MetadataTagTypeCollection : System.Collections.ArrayList {
        
        public new MetadataTagType Add(MetadataTagType obj) {
            base.Add(obj);
            return obj;
        }
        
        public new MetadataTagType Add() {
            return this.Add(new MetadataTagType());
        }
        
        public new void Insert(int index, MetadataTagType obj) {
            base.Insert(index, obj);
        }
        
        public new void Remove(MetadataTagType obj) {
            base.Remove(obj);
        }
        
        public new MetadataTagType this[int index] {
            get {
                return (MetadataTagType)base[index];
            }
            set {
                base[index] = value;
            }
        }
        
        public MetadataTagTypeCollection() {
        }
    }
    
    /// <summary>
    /// A name/value pair written as two attributes. The name has a Specified flag, while the value
    /// string is left out only when it is null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MetadataTagType", Namespace="http://www.dorvenixspeed.com/DorvenixControlCenter")]
    public class MetadataTagType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __nameSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TagNameType __name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __value;
        
        [System.Xml.Serialization.XmlIgnore()]
        public TagNameType name {
            get {
                return this.__name;
            }
            set {
                this.__name = value;
                this.__nameSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string value {
            get {
                return this.__value;
            }
            set {
                this.__value = value;
            }
        }
        
        public MetadataTagType() {
        }
    }
}

#pragma warning restore 1591
