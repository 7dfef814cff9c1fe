/*
 * Maps a race definition XML document onto objects for XmlSerializer. The RaceDefinition root
 * holds race attributes, a Competitors list and a Course; the course holds bounds, a list of
 * marks, start and finish lines, and an ordered list of segments, each able to hold a mark
 * rounding, a gate or both. Values sit in public double-underscore fields that carry the mapping.
 * Int, double and DateTime fields have Specified companions raised by the property setters, and
 * strings are written whenever non-null. Lists are typed ArrayList wrappers inside container
 * classes, and each child object and list is created on first read through its property.
 */
namespace Dorvenix.SchemasLib.RaceDefinition1_0 {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml.Schema;

    /// <summary>
    /// Content of a race definition: regatta name, race number, three timestamps and a course angle
    /// as attributes, then Competitors and Course as child elements. Nothing here checks the times
    /// against each other, so raceEndTime may precede raceStartTime.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RaceDefinitionType", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class RaceDefinitionType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="regattaName", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __regattaName;

        /// <summary>
        /// Race number as an XML int. A document value outside the Int32 range makes
        /// deserialization fail, and __raceNoSpecified decides whether 0 or any other value is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="raceNo", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __raceNo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __raceNoSpecified;

        /// <summary>
        /// The first signal time; it is written only when __firstSignalTimeSpecified is true, which
        /// the constructor leaves false.
        /// </summary>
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

        /// <summary>
        /// Course angle as a plain int. No range such as 0 to 359 is enforced, so 400 or -10 is
        /// stored and written as given once flagged.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="courseAngle", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __courseAngle;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __courseAngleSpecified;

        /// <summary>
        /// Competitor list container, written as a Competitors element when non-null; a null field
        /// writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CompetitorsType), ElementName="Competitors", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CompetitorsType __Competitors;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CourseType), ElementName="Course", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CourseType __Course;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string regattaName {
            get {
                return this.__regattaName;
            }
            set {
                this.__regattaName = value;
            }
        }

        /// <summary>
        /// Setting the property raises the flag even for 0, so raceNo = 0 yields raceNo="0" in the
        /// output instead of no attribute.
        /// </summary>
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
        /// Converts around the stored local time: the setter stores value.ToLocalTime() and the
        /// getter returns ToUniversalTime(). At UTC+1, assigning 09:00 UTC stores 10:00 local and
        /// reads back as 09:00 UTC. An Unspecified input is taken as UTC by the setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime firstSignalTimeUtc {
            get {
                return this.__firstSignalTime.ToUniversalTime();
            }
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

        /// <summary>
        /// Same pair of conversions for the race start; either setter raises
        /// __raceStartTimeSpecified.
        /// </summary>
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

        /// <summary>
        /// Converts the race end time the same way: at UTC+1, reading an end stored as 14:00 local
        /// returns 13:00 UTC.
        /// </summary>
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
        /// Created on first read. From then on, unless it is reset to null, the serialized form
        /// contains a Competitors element, which is empty if the list has no entries.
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
        /// Creates the Course lazily; the Course in turn creates its marks, lines and segments only
        /// when those properties are read.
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
        /// Seeds the three race times with the current local time but flags none of them, and
        /// leaves raceNo and courseAngle at 0 and unflagged.
        /// </summary>
        public RaceDefinitionType () {
            this.__firstSignalTime = System.DateTime.Now;
            this.__raceStartTime = System.DateTime.Now;
            this.__raceEndTime = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// One course mark: a position as latitude and longitude, plus two free-text attributes. No
    /// bounds are checked, so a latitude of 95 is stored and written as given.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MarkType", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class MarkType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="latitude", DataType="double")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public double __latitude;

        /// <summary>
        /// Companion flag for __latitude. Without it the default 0.0 could not be told apart from a
        /// missing attribute; it stays false until the latitude is set or read from a document.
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

        /// <summary>
        /// Free text with no Specified flag; it is written whenever non-null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="physicalType", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __physicalType;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="legend", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __legend;

        /// <summary>
        /// Setting raises the flag, so a mark placed at latitude 0.0 still writes latitude="0".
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
    /// Segment variant carrying a single line attribute as text. The value is stored and written
    /// unchecked, and null leaves the attribute out.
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
    /// Segment variant naming a mark and a rounding type, both unchecked text attributes that are
    /// omitted when null.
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
    /// Serializable root for XmlSerializer(typeof(RaceDefinition)), whose documents start with a
    /// RaceDefinition element. It adds nothing to RaceDefinitionType.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("RaceDefinition", Namespace="http://www.sailgps.com/Schemas/RaceDefinition/1/0", IsNullable=false)]
    [Serializable()]
    public class RaceDefinition : RaceDefinitionType {
    }
}

namespace Dorvenix.SchemasLib.RaceDefinition1_0 {
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CourseSegmentTypeCollection : System.Collections.ArrayList {
        
        /// <remarks/>
        public CourseSegmentType Add(CourseSegmentType obj) {
            // The cast to object makes overload resolution pick ArrayList.Add(object) instead of
            // this method, which would otherwise call itself endlessly. The returned position is
            // discarded and the argument is handed back.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public CourseSegmentType Add() {
            // Appends a new, empty segment whose MarkRounding and Gate stay null until read, and
            // returns it for filling in.
            return this.Add(new CourseSegmentType());
        }
        
        /// <remarks/>
        public void Insert(int index, CourseSegmentType obj) {
            // The index may range from 0 to Count; outside that range ArrayList throws
            // ArgumentOutOfRangeException.
            base.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public new CourseSegmentType this[int index] {
            get {
                // Casts back from the untyped store, so a non-segment object added through the
                // base list makes this throw InvalidCastException.
                return ((CourseSegmentType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
        
        /// <remarks/>
        public void Remove(CourseSegmentType obj) {
            // Removes the first entry equal to the argument, which here means by reference, and
            // ignores an argument that is absent.
            base.Remove(obj);
        }
    }
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MarkTypeCollection : System.Collections.ArrayList {
        
        /// <remarks/>
        public MarkType Add(MarkType obj) {
            // Uses the same object cast as the segment list, so this reaches ArrayList.Add instead
            // of recursing.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public MarkType Add() {
            // The new MarkType has latitude and longitude at 0.0 with both flags false, so it
            // serializes without coordinates until they are set.
            return this.Add(new MarkType());
        }
        
        /// <remarks/>
        public void Insert(int index, MarkType obj) {
            // Inserting at Count appends. This places a mark at a chosen position, which Add
            // cannot do because it only appends.
            base.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public new MarkType this[int index] {
            get {
                // Throws InvalidCastException for a stored object that is not a MarkType, and
                // ArgumentOutOfRangeException for an index outside 0 to Count - 1.
                return ((MarkType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
        
        /// <remarks/>
        public void Remove(MarkType obj) {
            base.Remove(obj);
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorTypeCollection : System.Collections.ArrayList {
        
        /// <remarks/>
        public CompetitorType Add(CompetitorType obj) {
            // Casts to object for the same reason as the other typed lists, so the base
            // ArrayList.Add stores the item.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public CompetitorType Add() {
            // Returns a new competitor whose four text attributes are all null, and therefore all
            // left out if it is serialized unchanged.
            return this.Add(new CompetitorType());
        }
        
        /// <remarks/>
        public void Insert(int index, CompetitorType obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public new CompetitorType this[int index] {
            get {
                return ((CompetitorType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
        
        /// <remarks/>
        public void Remove(CompetitorType obj) {
            base.Remove(obj);
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CompetitorsType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorsType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CompetitorType), ElementName="Competitor", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CompetitorTypeCollection __CompetitorCollection;

        /// <remarks/>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Enumerates through the lazily created list, so iterating an empty container
            // allocates the backing collection. DispId -4 exposes the same enumerator to COM
            // callers.
            return CompetitorCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public CompetitorType Add(CompetitorType obj) {
            return this.CompetitorCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only lookup by position; writes must go through the indexer of
        /// CompetitorCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorType this[int index] {
            get {
                // Goes through the typed indexer, so an index outside 0 to Count - 1 throws
                // ArgumentOutOfRangeException.
                return this.CompetitorCollection[index];
            }
        }
        
        /// <summary>
        /// Count also goes through the lazy property, so it returns 0 for an untouched container
        /// and leaves an empty list behind.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CompetitorCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            // Clears the entries but keeps the list object, so serialization then writes no
            // Competitor children.
            this.CompetitorCollection.Clear();
        }
        
        /// <remarks/>
        public CompetitorType Remove(int index) {
            // Fetches the entry at the index, then removes it by reference, so if that instance
            // also occurs earlier, the earlier slot is removed. With the same competitor at 1 and
            // 4, Remove(4) removes index 1. Out-of-range indexes throw before any change.
            CompetitorType tmp_CompetitorType = this.CompetitorCollection[index];
            this.CompetitorCollection.Remove(tmp_CompetitorType);
            return tmp_CompetitorType;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            // Any object is accepted; one not in the list, including null when no null entry
            // exists, leaves the list unchanged.
            this.CompetitorCollection.Remove(obj);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorTypeCollection CompetitorCollection {
            // Created on first read, so callers never get null. Assigning null is allowed, and a
            // later read replaces it with a new empty list.
            get {
                if ((this.__CompetitorCollection == null)) {
                    this.__CompetitorCollection = new CompetitorTypeCollection();
                }
                return this.__CompetitorCollection;
            }
            set {
                this.__CompetitorCollection = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CompetitorType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="sailorName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __sailorName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="boatName", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __boatName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="sailNo", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __sailNo;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="trackTitle", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __trackTitle;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sailorName {
            // None of the four competitor fields has a Specified flag, so each is written exactly
            // when it is non-null.
            get {
                return this.__sailorName;
            }
            set {
                this.__sailorName = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string boatName {
            get {
                return this.__boatName;
            }
            set {
                this.__boatName = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sailNo {
            // The sail number is held as text, so values such as leading zeros are kept as
            // written.
            get {
                return this.__sailNo;
            }
            set {
                this.__sailNo = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string trackTitle {
            get {
                return this.__trackTitle;
            }
            set {
                this.__trackTitle = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CourseSegmentsType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CourseSegmentsType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CourseSegmentType), ElementName="CourseSegment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CourseSegmentTypeCollection __CourseSegmentCollection;
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Enumerates segments in list order, which is also the order in which CourseSegment
            // elements are written and read back.
            return CourseSegmentCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public CourseSegmentType Add(CourseSegmentType obj) {
            // Appends at the end; to place a segment between others, use Insert on
            // CourseSegmentCollection.
            return this.CourseSegmentCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CourseSegmentType this[int index] {
            get {
                // The index must lie in 0 to Count - 1; anything else throws
                // ArgumentOutOfRangeException from the list.
                return this.CourseSegmentCollection[index];
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CourseSegmentCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            // Drops all segments; the list stays allocated and produces no CourseSegment children.
            this.CourseSegmentCollection.Clear();
        }
        
        /// <remarks/>
        public CourseSegmentType Remove(int index) {
            // Same fetch-then-remove-by-reference as the other containers: a segment instance
            // listed twice loses its first occurrence, whatever index was passed.
            CourseSegmentType tmp_CourseSegmentType = this.CourseSegmentCollection[index];
            this.CourseSegmentCollection.Remove(tmp_CourseSegmentType);
            return tmp_CourseSegmentType;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            this.CourseSegmentCollection.Remove(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CourseSegmentTypeCollection CourseSegmentCollection {
            // Created lazily, and a null assignment is replaced by a new empty list on the next
            // read.
            get {
                if ((this.__CourseSegmentCollection == null)) {
                    this.__CourseSegmentCollection = new CourseSegmentTypeCollection();
                }
                return this.__CourseSegmentCollection;
            }
            set {
                this.__CourseSegmentCollection = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CourseSegmentType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CourseSegmentType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MarkRoundingCourseSegmentType), ElementName="MarkRounding", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkRoundingCourseSegmentType __MarkRounding;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(GateCourseSegmentType), ElementName="Gate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GateCourseSegmentType __Gate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MarkRoundingCourseSegmentType MarkRounding {
            // Each segment has room for both a mark rounding and a gate, and nothing requires
            // exactly one of them. Reading this property on a gate segment creates an empty
            // MarkRounding, which is then written as an element too.
            get {
                if ((this.__MarkRounding == null)) {
                    this.__MarkRounding = new MarkRoundingCourseSegmentType();
                }
                return this.__MarkRounding;
            }
            set {
                this.__MarkRounding = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public GateCourseSegmentType Gate {
            // Gate is created lazily in the same way. To test which variant a segment holds
            // without creating one, check __Gate or __MarkRounding for null instead of reading
            // these properties.
            get {
                if ((this.__Gate == null)) {
                    this.__Gate = new GateCourseSegmentType();
                }
                return this.__Gate;
            }
            set {
                this.__Gate = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MarksType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MarksType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MarkType), ElementName="Mark", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkTypeCollection __MarkCollection;
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Yields the marks in list order, the same order in which they are written as Mark
            // elements.
            return MarkCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public MarkType Add(MarkType obj) {
            return this.MarkCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MarkType this[int index] {
            get {
                return this.MarkCollection[index];
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                // Reads through the lazy list, so a count of 0 on a fresh container still
                // allocates the list.
                return this.MarkCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            // Clears the list in place; the container still serializes as a Marks element with no
            // children.
            this.MarkCollection.Clear();
        }
        
        /// <remarks/>
        public MarkType Remove(int index) {
            // Removes by reference after the index lookup, so a duplicated mark loses its first
            // occurrence; the removed mark is returned.
            MarkType tmp_MarkType = this.MarkCollection[index];
            this.MarkCollection.Remove(tmp_MarkType);
            return tmp_MarkType;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            this.MarkCollection.Remove(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MarkTypeCollection MarkCollection {
            // The first read creates the list, as in the other containers.
            get {
                if ((this.__MarkCollection == null)) {
                    this.__MarkCollection = new MarkTypeCollection();
                }
                return this.__MarkCollection;
            }
            set {
                this.__MarkCollection = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LineType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class LineType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="starboardMark", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __starboardMark;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="wingMark", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __wingMark;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="portMark", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __portMark;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string starboardMark {
            // The three mark fields are independent text attributes. None is required, and a null
            // one is left out of the output.
            get {
                return this.__starboardMark;
            }
            set {
                this.__starboardMark = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string wingMark {
            get {
                return this.__wingMark;
            }
            set {
                this.__wingMark = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string portMark {
            get {
                return this.__portMark;
            }
            set {
                this.__portMark = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CourseType", Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CourseType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="minLatitude", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __minLatitude;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __minLatitudeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="maxLatitude", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __maxLatitude;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __maxLatitudeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="minLongitude", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __minLongitude;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __minLongitudeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="maxLongitude", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __maxLongitude;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __maxLongitudeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MarksType), ElementName="Marks", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarksType __Marks;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(LineType), ElementName="StartLine", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LineType __StartLine;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(LineType), ElementName="FinishLine", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LineType __FinishLine;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CourseSegmentsType), ElementName="CourseSegments", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/RaceDefinition/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CourseSegmentsType __CourseSegments;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double minLatitude {
            // Bounding values for the course, each with a Specified flag. Setting raises the flag,
            // and nothing compares minLatitude with maxLatitude, so reversed bounds are stored as
            // given.
            get {
                return this.__minLatitude;
            }
            set {
                this.__minLatitude = value;
                this.__minLatitudeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double maxLatitude {
            get {
                return this.__maxLatitude;
            }
            set {
                // Assigning also flags the value, so a bound of 0.0 is written rather than
                // omitted.
                this.__maxLatitude = value;
                this.__maxLatitudeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double minLongitude {
            get {
                return this.__minLongitude;
            }
            set {
                this.__minLongitude = value;
                this.__minLongitudeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double maxLongitude {
            get {
                return this.__maxLongitude;
            }
            set {
                this.__maxLongitude = value;
                this.__maxLongitudeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MarksType Marks {
            // Created lazily like the other children; reading it on a course without marks adds an
            // empty Marks element to the output.
            get {
                if ((this.__Marks == null)) {
                    this.__Marks = new MarksType();
                }
                return this.__Marks;
            }
            set {
                this.__Marks = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LineType StartLine {
            // StartLine and FinishLine share the LineType class but are separate fields and
            // separate elements. Each getter creates its own instance, so editing one never
            // changes the other unless both fields are assigned the same object.
            get {
                if ((this.__StartLine == null)) {
                    this.__StartLine = new LineType();
                }
                return this.__StartLine;
            }
            set {
                this.__StartLine = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LineType FinishLine {
            get {
                if ((this.__FinishLine == null)) {
                    this.__FinishLine = new LineType();
                }
                return this.__FinishLine;
            }
            set {
                this.__FinishLine = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CourseSegmentsType CourseSegments {
            // Created on first read, after which an empty CourseSegments element is written even
            // when there are no segments.
            get {
                if ((this.__CourseSegments == null)) {
                    this.__CourseSegments = new CourseSegmentsType();
                }
                return this.__CourseSegments;
            }
            set {
                this.__CourseSegments = value;
            }
        }
    }
}

    #region RaceDefinition1_0
    



namespace Dorvenix.SchemasLib.RaceDefinition1_0 {
    
    /// <summary>
    /// Compile-time copy of the race definition schema namespace, as used by RaceDefinitionType and
    /// its root.
    /// </summary>
    public struct Declarations {
        
        public const string SchemaVersion="http://www.sailgps.com/Schemas/RaceDefinition/1/0";
    }
}

    #endregion
