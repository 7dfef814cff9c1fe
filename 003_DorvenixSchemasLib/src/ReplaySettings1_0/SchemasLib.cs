namespace Dorvenix.SchemasLib.ReplaySettings1_0 {
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ReplaySettingsType", Namespace="http://www.regatta.example/Schemas/ReplaySettings/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ReplaySettingsType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string name {
            get {
                return this.__name;
            }
            set {
                this.__name = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="startTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __startTime;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __startTimeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTime {
            get {
                return this.__startTime;
            }
            set {
                this.__startTime = value;
                // XmlSerializer writes the startTime attribute only when __startTimeSpecified is
                // true. Assigning __startTime directly leaves the flag unchanged, so the value
                // would be silently left out of the XML.
                this.__startTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTimeUtc {
            get {
                // Values are stored as local time, so this converts back; a DateTime with Kind
                // Unspecified is treated as local here. Example: at UTC+2, a stored 14:00 local
                // reads back as 12:00 UTC.
                return this.__startTime.ToUniversalTime();
            }
            set {
                // Converts to local before storing, so startTime and startTimeUtc always describe
                // the same instant. A value with Kind Unspecified is treated as UTC by
                // ToLocalTime. Example: at UTC+2, 12:00 UTC is stored as 14:00 local.
                this.__startTime = value.ToLocalTime();
                this.__startTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="endTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __endTime;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __endTimeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime endTime {
            get {
                return this.__endTime;
            }
            set {
                this.__endTime = value;
                this.__endTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime endTimeUtc {
            get {
                // Same rule as startTimeUtc: the stored value is local, and Unspecified is treated
                // as local when converting.
                return this.__endTime.ToUniversalTime();
            }
            set {
                // Stores local time, like the startTimeUtc setter, and marks the attribute as
                // present.
                this.__endTime = value.ToLocalTime();
                this.__endTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="courseAngle", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __courseAngle;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __courseAngleSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int courseAngle {
            get {
                return this.__courseAngle;
            }
            set {
                this.__courseAngle = value;
                // Setting the property marks the attribute for output, even when the value is 0.
                // Without this, a zero angle could not be told apart from an absent one.
                this.__courseAngleSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="margin", DataType="double")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double __margin;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __marginSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double margin {
            get {
                return this.__margin;
            }
            set {
                this.__margin = value;
                // Setting the property marks the attribute as present; the field alone holds 0.0
                // when the attribute is absent.
                this.__marginSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="zoomLevel", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __zoomLevel;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __zoomLevelSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int zoomLevel {
            get {
                return this.__zoomLevel;
            }
            set {
                this.__zoomLevel = value;
                // The Specified flag is what decides whether zoomLevel is written, not the value
                // itself.
                this.__zoomLevelSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="samplingRateInSeconds", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __samplingRateInSeconds;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __samplingRateInSecondsSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int samplingRateInSeconds {
            get {
                return this.__samplingRateInSeconds;
            }
            set {
                this.__samplingRateInSeconds = value;
                // Only this setter turns on output of the attribute. No range check is made, so
                // zero or negative values are stored as given.
                this.__samplingRateInSecondsSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CompetitorsType), ElementName="Competitors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.regatta.example/Schemas/ReplaySettings/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CompetitorsType __Competitors;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorsType Competitors {
            get {
                // Reading this property creates an empty instance. The field is then no longer
                // null, so an empty Competitors element is written even if nothing was added.
                // Check __Competitors to test for absence without this side effect.
                if ((this.__Competitors == null)) {
                    this.__Competitors = new CompetitorsType();
                }
                return this.__Competitors;
            }
            set {
                this.__Competitors = value;
            }
        }
        
        /// <remarks/>
        public ReplaySettingsType() {
            // These defaults are not marked as specified, so a new instance still omits startTime
            // and endTime from the XML until a property setter is used.
            this.__startTime = System.DateTime.Now;
            this.__endTime = System.DateTime.Now;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CompetitorType", Namespace="http://www.regatta.example/Schemas/ReplaySettings/1/0")]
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
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="preferredColor", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __preferredColor;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sailorName {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string preferredColor {
            get {
                return this.__preferredColor;
            }
            set {
                this.__preferredColor = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ReplaySettings", Namespace="http://www.regatta.example/Schemas/ReplaySettings/1/0", IsNullable=false)]
    public class ReplaySettings : ReplaySettingsType {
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
            // The cast makes this call ArrayList.Add(object), which returns an index. Without the
            // cast it would call this overload again and recurse without end.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public CourseSegmentType Add() {
            // Adds a new empty segment and returns it so the caller can fill it in place.
            return this.Add(new CourseSegmentType());
        }
        
        /// <remarks/>
        public void Insert(int index, CourseSegmentType obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public new CourseSegmentType this[int index] {
            get {
                // The cast throws InvalidCastException if a different type was stored through the
                // untyped ArrayList members.
                return ((CourseSegmentType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
        
        /// <remarks/>
        public void Remove(CourseSegmentType obj) {
            base.Remove(obj);
        }
    }
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MarkTypeCollection : System.Collections.ArrayList {
        
        /// <remarks/>
        public MarkType Add(MarkType obj) {
            // The cast to object picks ArrayList.Add and so avoids calling this overload again.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public MarkType Add() {
            return this.Add(new MarkType());
        }
        
        /// <remarks/>
        public void Insert(int index, MarkType obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public new MarkType this[int index] {
            get {
                // The cast fails if a non-MarkType item was added through the base ArrayList.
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
            // The cast to object is needed so that the base Add is called rather than this
            // overload.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public CompetitorType Add() {
            return this.Add(new CompetitorType());
        }
        
        /// <remarks/>
        public void Insert(int index, CompetitorType obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public new CompetitorType this[int index] {
            get {
                // The cast throws if a non-CompetitorType item was inserted through the base
                // ArrayList methods.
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
            // Enumerates the collection, creating it first if it is null. DispId -4 marks this as
            // the COM enumerator.
            return CompetitorCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public CompetitorType Add(CompetitorType obj) {
            return this.CompetitorCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorType this[int index] {
            get {
                // Throws ArgumentOutOfRangeException when index is outside 0..Count-1.
                return this.CompetitorCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CompetitorCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            this.CompetitorCollection.Clear();
        }
        
        /// <remarks/>
        public CompetitorType Remove(int index) {
            // Throws ArgumentOutOfRangeException for a bad index before anything is removed.
            CompetitorType tmp_CompetitorType = this.CompetitorCollection[index];
            // ArrayList.Remove deletes the first item that Equals this one. If the same object
            // also appears at a lower index, that earlier entry is the one taken out.
            this.CompetitorCollection.Remove(tmp_CompetitorType);
            return tmp_CompetitorType;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            // Does nothing when obj is null or not found.
            this.CompetitorCollection.Remove(obj);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorTypeCollection CompetitorCollection {
            get {
                // Creating the list on first read means reading Count or enumerating also turns a
                // null list into an empty one.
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
            // Reading the enumerator creates the segment list if it was null.
            return CourseSegmentCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public CourseSegmentType Add(CourseSegmentType obj) {
            return this.CourseSegmentCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CourseSegmentType this[int index] {
            get {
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
            this.CourseSegmentCollection.Clear();
        }
        
        /// <remarks/>
        public CourseSegmentType Remove(int index) {
            // An index out of range throws before anything is removed.
            CourseSegmentType tmp_CourseSegmentType = this.CourseSegmentCollection[index];
            // Removes the first equal item, which may come before index if the same object is
            // present more than once.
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
            get {
                // Created on first access, so callers never see null here.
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
            get {
                // Reading MarkRounding creates it. Once both MarkRounding and Gate have been read,
                // both elements are written for this segment. Check __MarkRounding to test which
                // kind a loaded segment holds.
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
            get {
                // Same side effect as MarkRounding: reading Gate creates a Gate element. Check
                // __Gate to test for presence without creating it.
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
            // Creates the mark list if it was null. DispId -4 exposes it as the COM enumerator.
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
                return this.MarkCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            this.MarkCollection.Clear();
        }
        
        /// <remarks/>
        public MarkType Remove(int index) {
            // Throws for an index outside 0..Count-1.
            MarkType tmp_MarkType = this.MarkCollection[index];
            // Removes the first equal mark, which is not necessarily the one at index when
            // duplicates exist.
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
            get {
                // Lazy creation keeps Add and Count from ever meeting a null list.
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
            get {
                // Holds the mark as a string; nothing here checks it against the names in Marks.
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
            get {
                return this.__minLatitude;
            }
            set {
                this.__minLatitude = value;
                // XmlSerializer writes minLatitude only when this flag is true. No check is made
                // that it stays at or below maxLatitude.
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
                this.__maxLatitude = value;
                // Marks the attribute as present. Without the flag, a stored value is not written.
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
                // Only setting the property enables output of minLongitude.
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
                // Only setting the property enables output of maxLongitude; the value is stored
                // without a range check.
                this.__maxLongitudeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MarksType Marks {
            get {
                // Reading Marks creates it, so an empty Marks element is then written.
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
            get {
                // Reading StartLine creates an empty line, which is then written as an element
                // with no attributes.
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
                // Reading FinishLine also creates and later writes an empty element.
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
            get {
                // Reading CourseSegments creates it and causes an empty CourseSegments element to
                // be written.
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
