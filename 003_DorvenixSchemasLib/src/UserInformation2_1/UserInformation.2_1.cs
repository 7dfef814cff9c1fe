/*
 * Defines the classes that map a user information XML document onto objects for
 * System.Xml.Serialization. The root element inherits one optional Sailor element and one optional
 * Boat element. Each of these carries its data as XML attributes. The serializer binds to the
 * public double-underscore fields, while the same-named properties are marked XmlIgnore and serve
 * as the code-facing API. The properties are not plain pass-throughs: Sailor and Boat create
 * objects on first read, and two Boat setters raise Specified flags that decide whether their
 * attributes are written.
 */
namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;
    public struct Declarations {
        public const string SchemaVersion="http://www.trackdevice.example/Schemas/UserInformation/2/1";
    }
}

    #region UserInformation2_1
    
    
namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;

    
    
    /// <summary>
    /// The root type adds no members, so all of its content comes from UserInformationType. This
    /// class only fixes the element name and namespace used for the document root.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="UserInformation", Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1", IsNullable=false)]
    public class UserInformation : UserInformationType {
    }
}

    #endregion
    
    #region UserInformationType
namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;

    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UserInformationType", Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UserInformationType {
        
        /// <summary>
        /// The serializer reads and writes this field directly. Because IsNullable is false, a null
        /// value means no Sailor element is written, rather than one written with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SailorType), ElementName="Sailor", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SailorType __Sailor;
        /// <summary>
        /// The getter never returns null. It stores a new empty SailorType on first read, so merely
        /// reading Sailor on a fresh object makes a later serialization emit an empty Sailor
        /// element. Assign null to remove it again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SailorType Sailor {
            get {
                if (__Sailor == null) __Sailor = new SailorType();
                return __Sailor;
            }
            set {
                __Sailor = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BoatType), ElementName="Boat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BoatType __Boat;
        /// <summary>
        /// The getter has the same lazy creation as Sailor: any read of Boat leaves a BoatType in
        /// place, and that BoatType will then be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BoatType Boat {
            get {
                if (__Boat == null) __Boat = new BoatType();
                return __Boat;
            }
            set {
                __Boat = value;
            }
        }
    }
}
    #endregion
    #region BoatType
namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BoatType", Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class BoatType {
        
        /// <summary>
        /// A null string suppresses the attribute when writing. When reading, the field stays null
        /// if the attribute is absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __name;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string name {
            get {return __name;}
            set {
                __name = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="sailNo", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __sailNo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sailNo {
            get {return __sailNo;}
            set {
                __sailNo = value;
            }
        }

        /// <summary>
        /// As a value type this field can never be absent by itself. The serializer pairs it with
        /// __classSpecified by name and writes the attribute only when that flag is true. When
        /// reading, the serializer sets the flag if the attribute was present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="class")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BoatClass __class;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BoatClass @class {
            get {return __class;}
            set {
                __class = value;
                // The setter raises the flag unconditionally, so even assigning the enum's default
                // value causes the attribute to be written. Only writing false to __classSpecified
                // directly makes it optional again.
                __classSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __classSpecified;

        /// <summary>
        /// For example, a new BoatType whose hullNo is never set produces no hullNo attribute.
        /// After hullNo = 0, it produces hullNo="0", because the setter also sets
        /// __hullNoSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="hullNo", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __hullNo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int hullNo {
            get {return __hullNo;}
            set {
                __hullNo = value;
                __hullNoSpecified = true;
            }
        }
        /// <summary>
        /// Reading the property cannot tell an unset hull number from an explicit 0. Check this
        /// flag instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __hullNoSpecified;
    }
}
    #endregion
    
    #region SailorType
namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SailorType", Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SailorType {
        
        /// <summary>
        /// All three sailor attributes are optional strings with no Specified flags. A null field
        /// omits its attribute, and any non-null value is written as is.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="firstName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __firstName;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string firstName {
            get {return __firstName;}
            set {
                __firstName = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lastName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __lastName;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string lastName {
            get {return __lastName;}
            set {
                __lastName = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="yachtClub", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __yachtClub;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string yachtClub {
            get {return __yachtClub;}
            set {
                __yachtClub = value;
            }
        }
    }
}
    #endregion
