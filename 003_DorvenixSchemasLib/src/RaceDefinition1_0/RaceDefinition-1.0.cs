namespace Dorvenix.SchemasLib.RaceDefinition1_0 {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml.Schema;

    /// <summary>
    /// Serialized shape of a race definition. Value-type attributes are written only when their
    /// matching Specified flag is true, and reference-type members only when they are not null, so
    /// reading or writing through the properties below decides what appears in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RaceDefinitionType", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class RaceDefinitionType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="regattaName", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __regattaName;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="raceNo", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __raceNo;

        /// <summary>
        /// XmlSerializer pairs this flag with __raceNo by the "Specified" suffix convention. When
        /// it is false, raceNo is not written, and on load it becomes true only if the attribute
        /// was present. Renaming either field breaks the pairing without any error.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __raceNoSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="firstSignalTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __firstSignalTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __firstSignalTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="raceStartTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __raceStartTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __raceStartTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="raceEndTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __raceEndTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __raceEndTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="courseAngle", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __courseAngle;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __courseAngleSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CompetitorsType), ElementName="Competitors", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CompetitorsType __Competitors;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CourseType), ElementName="Course", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CourseType __Course;

        /// <summary>
        /// Unlike the int and DateTime members, strings need no Specified flag: a null string is
        /// simply left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string regattaName {
            get {
                return this.__regattaName;
            }
            set {
                this.__regattaName = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int raceNo {
            get {
                return this.__raceNo;
            }
            set {
                this.__raceNo = value;
                this.__raceNoSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime firstSignalTime {
            get {
                return this.__firstSignalTime;
            }
            set {
                this.__firstSignalTime = value;
                this.__firstSignalTimeSpecified = true;
            }
        }

        /// <summary>
        /// UTC view of the same stored value, not a separate field. ToUniversalTime treats a Local
        /// or Unspecified Kind as local time and returns a Utc Kind unchanged, so the result
        /// depends on the machine's time zone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime firstSignalTimeUtc {
            get {
                return this.__firstSignalTime.ToUniversalTime();
            }
            // ToLocalTime treats an Unspecified Kind as UTC. For example, an Unspecified 12:00
            // assigned here on a UTC+2 machine is stored as 14:00 local. Pass a DateTime with Kind
            // Utc to avoid ambiguity.
            set {
                this.__firstSignalTime = value.ToLocalTime();
                this.__firstSignalTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime raceStartTime {
            get {
                return this.__raceStartTime;
            }
            set {
                this.__raceStartTime = value;
                this.__raceStartTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime raceStartTimeUtc {
            get {
                return this.__raceStartTime.ToUniversalTime();
            }
            set {
                this.__raceStartTime = value.ToLocalTime();
                this.__raceStartTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime raceEndTime {
            get {
                return this.__raceEndTime;
            }
            set {
                this.__raceEndTime = value;
                this.__raceEndTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime raceEndTimeUtc {
            get {
                return this.__raceEndTime.ToUniversalTime();
            }
            set {
                this.__raceEndTime = value.ToLocalTime();
                this.__raceEndTimeSpecified = true;
            }
        }

        /// <summary>
        /// Stored as given; no range or wrap-around is applied, so 370 and -10 are kept as they
        /// are.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int courseAngle {
            get {
                return this.__courseAngle;
            }
            set {
                this.__courseAngle = value;
                this.__courseAngleSpecified = true;
            }
        }

        /// <summary>
        /// Reading this property creates an empty CompetitorsType when none exists. After that, the
        /// field is non-null and an empty Competitors element is written on save. Check
        /// __Competitors for null if you need to test presence without creating it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorsType Competitors {
            get {
                if ((this.__Competitors == null)) {
                    this.__Competitors = new CompetitorsType();
                }
                return this.__Competitors;
            }
            set {
                this.__Competitors = value;
            }
        }

        /// <summary>
        /// Reading this property creates an empty CourseType when none exists, so a later save
        /// writes a Course element even if nothing was added to it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CourseType Course {
            get {
                if ((this.__Course == null)) {
                    this.__Course = new CourseType();
                }
                return this.__Course;
            }
            set {
                this.__Course = value;
            }
        }
        
        /// <summary>
        /// The times default to the construction moment, but their Specified flags stay false, so
        /// these defaults are not saved. After loading a file that omits a time, the getter returns
        /// when the object was created, not a value from the file.
        /// </summary>
        public RaceDefinitionType () {
            this.__firstSignalTime = System.DateTime.Now;
            this.__raceStartTime = System.DateTime.Now;
            this.__raceEndTime = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// A single course mark. Latitude and longitude are stored as doubles with no range check.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MarkType", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class MarkType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="latitude", DataType="double")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public double __latitude;

        /// <summary>
        /// Pairs with __latitude. When it is false, the latitude attribute is omitted, even if the
        /// field holds a non-zero value set directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __latitudeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="longitude", DataType="double")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public double __longitude;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __longitudeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="physicalType", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __physicalType;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="legend", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __legend;

        /// <summary>
        /// Setting any value, including 0, marks the attribute as present. 0 is a real coordinate,
        /// so presence is tracked only by the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double latitude {
            get {
                return this.__latitude;
            }
            set {
                this.__latitude = value;
                this.__latitudeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double longitude {
            get {
                return this.__longitude;
            }
            set {
                this.__longitude = value;
                this.__longitudeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string physicalType {
            get {
                return this.__physicalType;
            }
            set {
                this.__physicalType = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string legend {
            get {
                return this.__legend;
            }
            set {
                this.__legend = value;
            }
        }
    }
    
    /// <summary>
    /// Course segment that refers to a line only by its string name. Nothing here checks that the
    /// name matches a defined gate.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GateCourseSegmentType", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class GateCourseSegmentType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="line", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __line;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string line {
            get {
                return this.__line;
            }
            set {
                this.__line = value;
            }
        }
    }
    
    /// <summary>
    /// Course segment that refers to a mark and a rounding side only by strings. Neither value is
    /// validated here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MarkRoundingCourseSegmentType", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class MarkRoundingCourseSegmentType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="mark", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __mark;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="roundingType", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __roundingType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string mark {
            get {
                return this.__mark;
            }
            set {
                this.__mark = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string roundingType {
            get {
                return this.__roundingType;
            }
            set {
                this.__roundingType = value;
            }
        }
    }
    
    /// <summary>
    /// Adds only the root element name and namespace. Serialize and deserialize this type, not
    /// RaceDefinitionType, when handling whole documents.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("RaceDefinition", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0", IsNullable=false)]
    [Serializable()]
    public class RaceDefinition : RaceDefinitionType {
    }
}
