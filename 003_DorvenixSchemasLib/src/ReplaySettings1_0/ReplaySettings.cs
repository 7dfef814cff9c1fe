/*
 * Defines XML-serializable classes for replay settings. The root ReplaySettings element carries
 * name, start and end time, course angle, margin, zoom level and sampling rate as attributes, and
 * holds a Competitors element of repeated Competitor entries. Data lives in double-underscore
 * fields that carry the serializer attributes, while XmlIgnore properties wrap them, raise the
 * matching ...Specified flag on set and create the Competitors child on first read.
 * CompetitorsType forwards its list members to CompetitorTypeCollection, an ArrayList subclass
 * that hides the untyped Add, Insert and indexer with typed ones. Declarations exposes a namespace
 * string as a constant.
 */
namespace Dorvenix.SchemasLib.ReplaySettings1_0 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds the competitors so they serialize as sibling Competitor elements inside Competitors.
    /// Every member reaches the list through CompetitorCollection, which creates it on first use.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CompetitorsType", Namespace="http://www.sailgps.com/Schemas/ReplaySettings/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorsType {
        [System.Xml.Serialization.XmlElementAttribute(typeof(CompetitorType), ElementName="Competitor", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/ReplaySettings/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CompetitorTypeCollection __CompetitorCollection;
        
        /// <summary>
        /// Returns the ArrayList enumerator, whose MoveNext throws InvalidOperationException once
        /// the list has changed. Remove competitors after a foreach over this object, not inside
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return CompetitorCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the same object it was given, not an index. A null argument is stored as a null
        /// entry.
        /// </summary>
        public CompetitorType Add(CompetitorType obj) {
            return CompetitorCollection.Add(obj);
        }
        
        /// <summary>
        /// The index must lie in 0..Count-1; otherwise ArrayList throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorType this[int index] {
            get {
                return CompetitorCollection[index];
            }
        }
        
        /// <summary>
        /// Count is 0 on a new object, but reading it allocates the empty list as a side effect.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return CompetitorCollection.Count;
            }
        }
        
        public void Clear() {
            CompetitorCollection.Clear();
        }
        
        /// <summary>
        /// Takes the item at index, then removes it by value through ArrayList.Remove, which
        /// deletes the first entry Equals-matching it. CompetitorType does not override Equals
        /// here, so that means the first entry holding the same reference. Example: with the list
        /// [A, B, A], Remove(2) returns A but leaves [B, A].
        /// </summary>
        public CompetitorType Remove(int index) {
            CompetitorType tmp = CompetitorCollection[index];
            CompetitorCollection.Remove(tmp);
            return tmp;
        }
        
        /// <summary>
        /// With an object argument, this binds to the inherited ArrayList.Remove(object); a value
        /// not in the list is ignored without error.
        /// </summary>
        public void Remove(object obj) {
            CompetitorCollection.Remove(obj);
        }
        
        /// <summary>
        /// Never returns null: a null field, whether never set or assigned null, is replaced by a
        /// new empty collection on read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorTypeCollection CompetitorCollection {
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
    
    /// <summary>
    /// The typed members hide rather than override the ArrayList ones. Code holding an ArrayList or
    /// IList reference therefore still reaches the untyped base methods, and an entry of another
    /// type added that way makes the typed indexer throw InvalidCastException.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorTypeCollection : System.Collections.ArrayList {
        /// <summary>
        /// Hides ArrayList.Add, which returns the new index, and returns the added object instead
        /// so the caller can keep setting its values.
        /// </summary>
        public new CompetitorType Add(CompetitorType obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new CompetitorType whose five attributes all start null, and returns it for
        /// filling in.
        /// </summary>
        public new CompetitorType Add() {
            return this.Add(new CompetitorType());
        }
        
        /// <summary>
        /// index may equal Count, which appends; a larger or negative index makes ArrayList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public new void Insert(int index, CompetitorType obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(CompetitorType obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts each read, so a null entry comes back as null. The setter accepts only
        /// CompetitorType at compile time.
        /// </summary>
        public new CompetitorType this[int index] {
            get {
                return ((CompetitorType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}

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
            // The name attribute is a plain string with no flag; a null name leaves the attribute
            // out.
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
            // startTime, endTime, courseAngle, margin, zoomLevel and samplingRateInSeconds follow
            // the Specified-flag rule. Each setter raises its flag, and XmlSerializer writes the
            // attribute only while that flag is true, setting the flag itself on read when the
            // attribute is present.
            get {
                return this.__startTime;
            }
            set {
                this.__startTime = value;
                this.__startTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTimeUtc {
            // Converts between UTC and the stored local value. Example: on a machine at UTC+1,
            // setting 08:00 UTC stores 09:00 local, and reading gives 08:00 UTC back.
            get {
                return this.__startTime.ToUniversalTime();
            }
            set {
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
            // Same conversion for the end time. Nothing here checks that endTime is not earlier
            // than startTime.
            get {
                return this.__endTime.ToUniversalTime();
            }
            set {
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
            // Stored as given with no range check, so negative values or values above 360 pass
            // through unchanged.
            get {
                return this.__courseAngle;
            }
            set {
                this.__courseAngle = value;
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
            // A double written as xs:double text; no bounds are applied.
            get {
                return this.__margin;
            }
            set {
                this.__margin = value;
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
            // An int with no range check; its flag alone decides whether it is written.
            get {
                return this.__zoomLevel;
            }
            set {
                this.__zoomLevel = value;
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
            // Zero or negative values are stored and written as given; nothing here rejects them.
            get {
                return this.__samplingRateInSeconds;
            }
            set {
                this.__samplingRateInSeconds = value;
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
            // The first read creates an empty CompetitorsType, so the output then contains a
            // Competitors element even if no competitor is added.
            get {
                if ((this.__Competitors == null)) {
                    this.__Competitors = new CompetitorsType();
                }
                return this.__Competitors;
            }
            // Assigning null drops the Competitors element from the output until the next read of
            // the getter recreates an empty one.
            set {
                this.__Competitors = value;
            }
        }
        
        /// <remarks/>
        public ReplaySettingsType() {
            // Seeds both times with the local current time while their flags stay false, so a new
            // settings object writes neither attribute until it is set. The two DateTime.Now calls
            // are separate and may differ slightly.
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
            // Each of the five competitor attributes is an optional string: a null value leaves
            // that attribute out, and preferredColor is kept as raw text with no parsing here.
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

    #region ReplaySettings1_0
    



namespace Dorvenix.SchemasLib.ReplaySettings1_0 {
    
    /// <summary>
    /// Holds a namespace URI as a const. Const values are copied into calling assemblies at compile
    /// time, so after a change those assemblies must be rebuilt to see the new string.
    /// </summary>
    public struct Declarations {
        
        public const string SchemaVersion="http://www.sailgps.com/Schemas/ReplaySettings/1/0";
    }
}

    #endregion
