    /*
     * Maps a device-identifier list to and from XML through System.Xml.Serialization. The root
     * DeviceIdentifiers element holds an updatedOn timestamp and repeated DeviceIdentifier
     * elements. Each of those carries a family and a serial number plus a MetadataTags child of
     * name/value tags. Only the public double-underscore fields are serialized, while the matching
     * properties are marked XmlIgnore and give callers lazy creation and Specified tracking. Each
     * list-holding type forwards Add, Remove, Count and indexing to an ArrayList-based collection,
     * so callers can treat the holder itself as the list.
     */
    #region DeviceIdentifiers1_0
    
    
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="DeviceIdentifiers", Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0", IsNullable=false)]
    public class DeviceIdentifiers : DeviceIdentifiersType {
    }
    
    public struct Declarations {
        
        /// <summary>
        /// Holds the same namespace string that every XmlRoot and XmlType attribute in this
        /// namespace repeats, so a change to one must be matched in all of them.
        /// </summary>
        public const string SchemaVersion="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0";
    }
}

    #endregion
    
    #region DeviceIdentifiersType
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    /// <summary>
    /// XmlSerializer only handles public members, which is why the backing fields are public and
    /// the properties carry XmlIgnore; without XmlIgnore each value would be written twice.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DeviceIdentifiersType", Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DeviceIdentifiersType {

        /// <summary>
        /// Written as an xs:dateTime attribute only while __updatedOnSpecified is true, because
        /// XmlSerializer pairs a member with a bool field named after it plus Specified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="updatedOn", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __updatedOn;
        /// <summary>
        /// Going through this setter also sets the Specified flag, so the attribute appears on
        /// output; writing __updatedOn directly does not.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime updatedOn {
            get {return __updatedOn;}
            set {
                __updatedOn = value;
                __updatedOnSpecified = true;
            }
        }
        /// <summary>
        /// XmlSerializer sets this to true when the attribute is present on input and reads it to
        /// decide whether to emit updatedOn on output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __updatedOnSpecified;

        /// <summary>
        /// Reading treats an Unspecified or Local stored value as local time. Writing converts a
        /// Utc value to local, treats an Unspecified value as UTC and leaves a Local value
        /// unchanged, and marks the attribute as specified because it calls the updatedOn setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime updatedOnUtc {
            get { return this.updatedOn.ToUniversalTime(); }
            set { this.updatedOn = value.ToLocalTime(); }
        }
        
        /// <summary>
        /// A plain XmlElement on a collection writes each item as a sibling DeviceIdentifier
        /// element directly under the root, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(DeviceIdentifierType), ElementName="DeviceIdentifier", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeviceIdentifierTypeCollection __DeviceIdentifierCollection;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeviceIdentifierTypeCollection DeviceIdentifierCollection {
            get {
                // The getter never returns null: after null is assigned or nothing is read, the
                // next access creates an empty collection.
                if (__DeviceIdentifierCollection == null) __DeviceIdentifierCollection = new DeviceIdentifierTypeCollection();
                return __DeviceIdentifierCollection;
            }
            set {
                __DeviceIdentifierCollection = value;
            }
        }
        
        /// <summary>
        /// Sets the field, not the property, so a new instance holds the current local time but
        /// __updatedOnSpecified stays false and updatedOn is not written until the property is set.
        /// </summary>
        public DeviceIdentifiersType() {
            this.__updatedOn = System.DateTime.Now;
        }
        
        /// <summary>
        /// Dispatch id -4 marks this as the enumerator for COM clients; a public GetEnumerator also
        /// lets C# foreach walk the holder directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.DeviceIdentifierCollection.GetEnumerator();
        }
        
        public DeviceIdentifierType Add(DeviceIdentifierType obj) {
            return this.DeviceIdentifierCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeviceIdentifierType this[int index] {
            get {
                // Out-of-range indexes throw ArgumentOutOfRangeException from ArrayList.
                return ((DeviceIdentifierType)(this.DeviceIdentifierCollection[index]));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.DeviceIdentifierCollection.Count;
            }
        }
        
        public void Clear() {
            this.DeviceIdentifierCollection.Clear();
        }
        
        /// <summary>
        /// Removes by value, so the first equal occurrence goes. With no Equals override, that is
        /// the first reference to the same object. For example, if one object sits at indexes 0 and
        /// 2, Remove(2) returns it but takes it out of index 0.
        /// </summary>
        public DeviceIdentifierType Remove(int index) {
            DeviceIdentifierType obj = this.DeviceIdentifierCollection[index];
            this.DeviceIdentifierCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            // A value that is not in the list leaves it unchanged and raises no error.
            this.DeviceIdentifierCollection.Remove(obj);
        }
    }
}
    #endregion
    
    #region MetadataTagsType
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    /// <summary>
    /// Mirrors DeviceIdentifiersType's list plumbing for MetadataTag elements and writes them flat
    /// inside the MetadataTags element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MetadataTagsType", Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MetadataTagsType {

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MetadataTagType), ElementName="MetadataTag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MetadataTagTypeCollection __MetadataTagCollection;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataTagTypeCollection MetadataTagCollection {
            get {
                if (__MetadataTagCollection == null) __MetadataTagCollection = new MetadataTagTypeCollection();
                return __MetadataTagCollection;
            }
            set {
                __MetadataTagCollection = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.MetadataTagCollection.GetEnumerator();
        }
        
        public MetadataTagType Add(MetadataTagType obj) {
            return this.MetadataTagCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataTagType this[int index] {
            get {
                return ((MetadataTagType)(this.MetadataTagCollection[index]));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.MetadataTagCollection.Count;
            }
        }
        
        public void Clear() {
            this.MetadataTagCollection.Clear();
        }
        
        public MetadataTagType Remove(int index) {
            MetadataTagType obj = this.MetadataTagCollection[index];
            this.MetadataTagCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            this.MetadataTagCollection.Remove(obj);
        }
    }
}
    #endregion
    
    #region MetadataTagType
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MetadataTagType", Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MetadataTagType {
        
        /// <summary>
        /// The enum is written as its XmlEnum name, and the attribute is omitted unless
        /// __nameSpecified is true. Because the default enum value is SailorName, an unset tag
        /// would otherwise always claim that name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TagNameType __name;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TagNameType name {
            get {return __name;}
            set {
                __name = value;
                __nameSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __nameSpecified;
        
        /// <summary>
        /// Has no Specified flag. XmlSerializer omits a null string attribute and writes an empty
        /// string as an empty attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __value;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string value {
            get {return __value;}
            set {
                __value = value;
            }
        }
    }
}
    #endregion
    
    #region DeviceIdentifierTypeCollection
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    /// <summary>
    /// Inherits ArrayList, so the untyped Add(object) and Insert(int, object) remain callable; the
    /// typed indexer then throws InvalidCastException when it reads back an element of another
    /// type.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class DeviceIdentifierTypeCollection : System.Collections.ArrayList {
        
        public DeviceIdentifierType Add(DeviceIdentifierType obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates an empty identifier, appends it and returns it so the caller can fill it in
        /// place.
        /// </summary>
        public DeviceIdentifierType Add() {
            return this.Add(new DeviceIdentifierType());
        }
        
        public void Insert(int index, DeviceIdentifierType obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(DeviceIdentifierType obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides ArrayList's object indexer with a typed one, and its setter only accepts
        /// DeviceIdentifierType.
        /// </summary>
        public DeviceIdentifierType this[int index] {
            get {
                return (DeviceIdentifierType)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
}
    #endregion
    
    #region MetadataTagTypeCollection
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class MetadataTagTypeCollection : System.Collections.ArrayList {
        
        public MetadataTagType Add(MetadataTagType obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Same append-and-return pattern as DeviceIdentifierTypeCollection.Add(), for metadata
        /// tags.
        /// </summary>
        public MetadataTagType Add() {
            return this.Add(new MetadataTagType());
        }
        
        public void Insert(int index, MetadataTagType obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(MetadataTagType obj) {
            base.Remove(obj);
        }
        
        public MetadataTagType this[int index] {
            get {
                return (MetadataTagType)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
}
    #endregion
    
    #region DeviceIdentifierType
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DeviceIdentifierType", Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DeviceIdentifierType {
        
        /// <summary>
        /// FtdiDevice is value 0 and so is the default, but it is written only after the property
        /// setter or the deserializer has set __deviceFamilySpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="deviceFamily")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeviceFamily __deviceFamily;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DeviceFamily deviceFamily {
            get {return __deviceFamily;}
            set {
                __deviceFamily = value;
                __deviceFamilySpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __deviceFamilySpecified;

        /// <summary>
        /// Has no Specified flag, so a null serial number leaves the attribute out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="serialNo", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __serialNo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string serialNo {
            get {return __serialNo;}
            set {
                __serialNo = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MetadataTagsType), ElementName="MetadataTags", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/DeviceIdentifiers/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MetadataTagsType __MetadataTags;
        /// <summary>
        /// Reading this property creates an empty MetadataTagsType, which then serializes as an
        /// empty MetadataTags element; serializing an instance whose property was never read writes
        /// no such element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MetadataTagsType MetadataTags {
            get {
                if (__MetadataTags == null) __MetadataTags = new MetadataTagsType();
                return __MetadataTags;
            }
            set {
                __MetadataTags = value;
            }
        }
    }
}
    #endregion
    
	
    #region DeviceFamily
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    /// <summary>
    /// Each XmlEnum Name is the text that appears in the XML. Renaming a member without keeping the
    /// Name changes the format, and reading an unlisted value makes deserialization fail.
    /// </summary>
    [System.Serializable()]
    public enum DeviceFamily {
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="FtdiDevice")]
        FtdiDevice,
    }
}
    #endregion
namespace Dorvenix.SchemasLib.DeviceIdentifiers1_0 {
    using System.Xml.Serialization;

    
    
    /// <summary>
    /// Supplies the allowed values of a MetadataTag name attribute; the tag's free-form text goes
    /// in its value attribute.
    /// </summary>
    [System.Serializable()]
	public enum TagNameType {

        [System.Xml.Serialization.XmlEnumAttribute(Name="SailorName")]
        SailorName,

        [System.Xml.Serialization.XmlEnumAttribute(Name="BoatName")]
        BoatName,

        [System.Xml.Serialization.XmlEnumAttribute(Name="SailNo")]
        SailNo,

        [System.Xml.Serialization.XmlEnumAttribute(Name="CaseSerialNo")]
        CaseSerialNo,
    }
}
