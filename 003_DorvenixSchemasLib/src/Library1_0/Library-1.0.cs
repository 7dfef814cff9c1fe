/*
 * Maps a library XML document onto objects for XmlSerializer: the Library root holds a Tracks list
 * and a Replays list, and each entry describes one file by path, title, validity, error text and
 * timestamps. Every mapped value sits in a public double-underscore field, and a matching unmapped
 * property serves ordinary use. Each bool and DateTime field has a Specified companion that the
 * property setters raise, so such an attribute is written only after a property assignment, a
 * direct flag change, or reading it from a document. Container properties create their objects on
 * first read, which also makes empty containers appear in output.
 */
namespace Dorvenix.SchemasLib.Library1_0 {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml.Schema;

    /// <summary>
    /// Typed list of ReplayType entries built on ArrayList. The typed members add only compile-time
    /// typing and casts over the untyped storage, so anything added to the base list as a plain
    /// object is stored unchecked and fails later when read back through the typed indexer.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class ReplayTypeCollection : System.Collections.ArrayList {

        /// <summary>
        /// Calling Add with a ReplayType on this type picks this overload. The position ArrayList
        /// returns is dropped and the same instance comes back, so a caller can add an entry and
        /// keep filling it in one expression. A null argument is stored as a null entry.
        /// </summary>
        public new ReplayType Add(ReplayType obj) {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a fresh ReplayType and returns it for filling in. Its times already hold the
        /// current local time, but none of them is flagged as specified, so they are left out when
        /// serialized unless set through the properties.
        /// </summary>
        public ReplayType Add() {
            return this.Add(new ReplayType());
        }

        /// <summary>
        /// Valid positions run from 0 to Count inclusive, and Count appends; any other index makes
        /// ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, ReplayType obj) {
            base.Insert(index, obj);
        }

        /// <summary>
        /// ArrayList removes only the first entry that Equals the argument. ReplayType does not
        /// override Equals here, so matching is by reference, and an argument not in the list
        /// leaves it unchanged.
        /// </summary>
        public void Remove(ReplayType obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// Reading casts the stored object to ReplayType, so an entry added through the base
        /// ArrayList that is not a ReplayType throws InvalidCastException here, while a null entry
        /// reads back as null. Writing replaces the slot, and any index outside 0 to Count - 1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public new ReplayType this[int index] {
            get {
                return ((ReplayType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// The same typed wrapper over ArrayList as the replay list, holding TrackType entries. Add()
    /// hands back a new TrackType whose four timestamps are unflagged, and the typed indexer throws
    /// InvalidCastException on a stored object of another type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class TrackTypeCollection : System.Collections.ArrayList {

        public new TrackType Add(TrackType obj) {
            base.Add(obj);
            return obj;
        }

        public TrackType Add() {
            return this.Add(new TrackType());
        }

        public void Insert(int index, TrackType obj) {
            base.Insert(index, obj);
        }

        public void Remove(TrackType obj) {
            base.Remove(obj);
        }

        public new TrackType this[int index] {
            get {
                return ((TrackType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// One replay file entry, written as a Replay element whose data all sit in XML attributes.
    /// Text values are omitted from output when null, and each bool and DateTime value is written
    /// only when its Specified companion is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ReplayType", Namespace="http://www.sailgps.com/Schemas/Library/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class ReplayType {
        /// <summary>
        /// Mapped storage for the path attribute; the path property below passes the text through
        /// with no checks.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="path", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __path;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="title", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __title;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="isValidFile", DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __isValidFile;

        /// <summary>
        /// XmlSerializer pairs this flag with __isValidFile by name. When it is false the
        /// isValidFile attribute is left out on write, and reading a document that contains the
        /// attribute sets it to true. Without it, a default false could not be told apart from an
        /// absent attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __isValidFileSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="errorMessage", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __errorMessage;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lastWriteTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __lastWriteTime;

        /// <summary>
        /// Companion flag for __lastWriteTime, paired by the same naming rule; the constructor
        /// fills __lastWriteTime but leaves this flag false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __lastWriteTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="startTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __startTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __startTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="endTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __endTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __endTimeSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string path {
            get {
                return this.__path;
            }
            set {
                this.__path = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string title {
            get {
                return this.__title;
            }
            set {
                this.__title = value;
            }
        }

        /// <summary>
        /// Setting the property also raises the companion flag, so assigning false still produces
        /// isValidFile="false" in the output. Reading never changes the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isValidFile {
            get {
                return this.__isValidFile;
            }
            set {
                this.__isValidFile = value;
                this.__isValidFileSpecified = true;
            }
        }

        /// <summary>
        /// The error text has no Specified flag, so it is written exactly when it is non-null, and
        /// assigning null removes the attribute again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string errorMessage {
            get {
                return this.__errorMessage;
            }
            set {
                this.__errorMessage = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime lastWriteTime {
            get {
                return this.__lastWriteTime;
            }
            set {
                this.__lastWriteTime = value;
                this.__lastWriteTimeSpecified = true;
            }
        }

        /// <summary>
        /// Converts in both directions around the stored local time: the getter returns
        /// __lastWriteTime.ToUniversalTime() and the setter stores value.ToLocalTime(). On a
        /// machine at UTC+2, assigning 10:00 with Kind Utc stores 12:00 local, and reading gives
        /// 10:00 UTC again. A value with Kind Unspecified is treated as UTC by the setter but as
        /// local by the getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime lastWriteTimeUtc {
            get {
                return this.__lastWriteTime.ToUniversalTime();
            }
            set {
                this.__lastWriteTime = value.ToLocalTime();
                this.__lastWriteTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTime {
            get {
                return this.__startTime;
            }
            set {
                this.__startTime = value;
                this.__startTimeSpecified = true;
            }
        }

        /// <summary>
        /// The same local/UTC pair as lastWriteTimeUtc. Both start-time setters raise
        /// __startTimeSpecified, so either form can be used to set the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTimeUtc {
            get {
                return this.__startTime.ToUniversalTime();
            }
            set {
                this.__startTime = value.ToLocalTime();
                this.__startTimeSpecified = true;
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime endTimeUtc {
            get {
                return this.__endTime.ToUniversalTime();
            }
            set {
                this.__endTime = value.ToLocalTime();
                this.__endTimeSpecified = true;
            }
        }
        
        /// <summary>
        /// Seeds the three timestamps with the current local time instead of DateTime.MinValue but
        /// sets no Specified flag, so a new entry serialized untouched writes only its non-null
        /// strings. XmlSerializer also runs this constructor before applying the attributes it
        /// reads.
        /// </summary>
        public ReplayType () {
            this.__lastWriteTime = System.DateTime.Now;
            this.__startTime = System.DateTime.Now;
            this.__endTime = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Container for the replay list, written as a Replays element with Replay children. Its list
    /// operations forward to ReplayCollection, so using any of them creates the backing list first.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ReplaysType", Namespace="http://www.sailgps.com/Schemas/Library/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class ReplaysType {
        /// <summary>
        /// Because XmlElement is applied to a collection field, each ReplayType is written as a
        /// Replay element directly inside Replays, with no extra wrapper, and a null field writes
        /// no children. Only this field is mapped; the property below is ignored by the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReplayType), ElementName="Replay", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/Library/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ReplayTypeCollection __ReplayCollection;

        /// <summary>
        /// DispId -4 marks this as the enumerator member for COM callers. A public GetEnumerator
        /// also lets C# foreach walk a ReplaysType directly, yielding entries in list order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ReplayCollection.GetEnumerator();
        }

        public ReplayType Add(ReplayType obj) {
            return this.ReplayCollection.Add(obj);
        }

        /// <summary>
        /// Read-only view by position; replacing an entry has to go through ReplayCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReplayType this[int index] {
            get {
                return this.ReplayCollection[index];
            }
        }

        /// <summary>
        /// Goes through the lazy property, so even a count of zero leaves an allocated, empty
        /// collection in __ReplayCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.ReplayCollection.Count;
            }
        }

        public void Clear() {
            this.ReplayCollection.Clear();
        }

        /// <summary>
        /// Looks the entry up by position, then removes it by value. If the same instance also sits
        /// at a lower index, that earlier slot is the one removed: with one instance at 0 and 3,
        /// Remove(3) takes out index 0 and returns that instance. An index outside 0 to Count - 1
        /// throws before anything is removed.
        /// </summary>
        public ReplayType Remove(int index) {
            ReplayType obj = this.ReplayCollection[index];
            this.ReplayCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// Accepts any object; one that is not in the list, including a non-ReplayType, is ignored
        /// without error.
        /// </summary>
        public void Remove(object obj) {
            this.ReplayCollection.Remove(obj);
        }

        /// <summary>
        /// Creates the list on first read, so callers never see null. Assigning null is allowed and
        /// simply makes the next read create a new empty list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReplayTypeCollection ReplayCollection {
            get {
                if ((this.__ReplayCollection == null)) {
                    this.__ReplayCollection = new ReplayTypeCollection();
                }
                return this.__ReplayCollection;
            }
            set {
                this.__ReplayCollection = value;
            }
        }
    }
    
    /// <summary>
    /// One downloaded track entry, mapped like ReplayType with three extra text attributes and a
    /// downloadedOn timestamp. The same rule applies: text is written when non-null, and value
    /// types only when flagged.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrackType", Namespace="http://www.sailgps.com/Schemas/Library/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class TrackType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="path", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __path;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="title", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __title;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="isValidFile", DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __isValidFile;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __isValidFileSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="errorMessage", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __errorMessage;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lastWriteTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __lastWriteTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __lastWriteTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="sailorName", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __sailorName;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="boatName", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __boatName;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="sailNo", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __sailNo;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="startTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __startTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __startTimeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="endTime", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __endTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __endTimeSpecified;

        /// <summary>
        /// The downloadedOn timestamp; __downloadedOnSpecified below decides whether it is written
        /// at all.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="downloadedOn", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __downloadedOn;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __downloadedOnSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string path {
            get {
                return this.__path;
            }
            set {
                this.__path = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string title {
            get {
                return this.__title;
            }
            set {
                this.__title = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isValidFile {
            get {
                return this.__isValidFile;
            }
            set {
                this.__isValidFile = value;
                this.__isValidFileSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string errorMessage {
            get {
                return this.__errorMessage;
            }
            set {
                this.__errorMessage = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime lastWriteTime {
            get {
                return this.__lastWriteTime;
            }
            set {
                this.__lastWriteTime = value;
                this.__lastWriteTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime lastWriteTimeUtc {
            get {
                return this.__lastWriteTime.ToUniversalTime();
            }
            set {
                this.__lastWriteTime = value.ToLocalTime();
                this.__lastWriteTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sailorName {
            get {
                return this.__sailorName;
            }
            set {
                this.__sailorName = value;
            }
        }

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
        public string sailNo {
            get {
                return this.__sailNo;
            }
            set {
                this.__sailNo = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTime {
            get {
                return this.__startTime;
            }
            set {
                this.__startTime = value;
                this.__startTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startTimeUtc {
            get {
                return this.__startTime.ToUniversalTime();
            }
            set {
                this.__startTime = value.ToLocalTime();
                this.__startTimeSpecified = true;
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime endTimeUtc {
            get {
                return this.__endTime.ToUniversalTime();
            }
            set {
                this.__endTime = value.ToLocalTime();
                this.__endTimeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime downloadedOn {
            get {
                return this.__downloadedOn;
            }
            set {
                this.__downloadedOn = value;
                this.__downloadedOnSpecified = true;
            }
        }

        /// <summary>
        /// Same conversion as lastWriteTimeUtc: at UTC-5, assigning 15:00 UTC stores 10:00 local
        /// and raises __downloadedOnSpecified.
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
        
        /// <summary>
        /// Fills all four timestamps with the current local time and leaves every Specified flag
        /// false.
        /// </summary>
        public TrackType () {
            this.__lastWriteTime = System.DateTime.Now;
            this.__startTime = System.DateTime.Now;
            this.__endTime = System.DateTime.Now;
            this.__downloadedOn = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Track list container with the same forwarding shape as ReplaysType, written as Tracks with
    /// Track children.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TracksType", Namespace="http://www.sailgps.com/Schemas/Library/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class TracksType {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TrackType), ElementName="Track", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/Library/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TrackTypeCollection __TrackCollection;

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.TrackCollection.GetEnumerator();
        }

        public TrackType Add(TrackType obj) {
            return this.TrackCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TrackType this[int index] {
            get {
                return this.TrackCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.TrackCollection.Count;
            }
        }

        public void Clear() {
            this.TrackCollection.Clear();
        }

        /// <summary>
        /// Same first-match removal by reference as ReplaysType.Remove(int).
        /// </summary>
        public TrackType Remove(int index) {
            TrackType obj = this.TrackCollection[index];
            this.TrackCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj) {
            this.TrackCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TrackTypeCollection TrackCollection {
            get {
                if ((this.__TrackCollection == null)) {
                    this.__TrackCollection = new TrackTypeCollection();
                }
                return this.__TrackCollection;
            }
            set {
                this.__TrackCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Top-level content of a library document: two attributes, then the Tracks and Replays
    /// containers as child elements. This class carries the type mapping only; the root element
    /// name comes from the Library subclass.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LibraryType", Namespace="http://www.sailgps.com/Schemas/Library/1/0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class LibraryType {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="rootDirectoryPath", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __rootDirectoryPath;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="updatedOn", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __updatedOn;

        /// <summary>
        /// Companion flag for __updatedOn; the constructor leaves it false even though it fills in
        /// the time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __updatedOnSpecified;

        /// <summary>
        /// A null container is not written, and IsNullable false means no xsi:nil placeholder
        /// appears in its place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TracksType), ElementName="Tracks", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/Library/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TracksType __Tracks;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReplaysType), ElementName="Replays", IsNullable=false, Namespace="http://www.sailgps.com/Schemas/Library/1/0", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ReplaysType __Replays;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string rootDirectoryPath {
            get {
                return this.__rootDirectoryPath;
            }
            set {
                this.__rootDirectoryPath = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime updatedOn {
            get {
                return this.__updatedOn;
            }
            set {
                this.__updatedOn = value;
                this.__updatedOnSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime updatedOnUtc {
            get {
                return this.__updatedOn.ToUniversalTime();
            }
            set {
                this.__updatedOn = value.ToLocalTime();
                this.__updatedOnSpecified = true;
            }
        }

        /// <summary>
        /// Creating the container on first read changes the output: after reading Tracks on a
        /// library with no tracks, serializing writes an empty Tracks element where before there
        /// was none.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TracksType Tracks {
            get {
                if ((this.__Tracks == null)) {
                    this.__Tracks = new TracksType();
                }
                return this.__Tracks;
            }
            set {
                this.__Tracks = value;
            }
        }

        /// <summary>
        /// Created lazily like Tracks, so reading it adds an empty Replays element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReplaysType Replays {
            get {
                if ((this.__Replays == null)) {
                    this.__Replays = new ReplaysType();
                }
                return this.__Replays;
            }
            set {
                this.__Replays = value;
            }
        }
        
        /// <summary>
        /// Only updatedOn is seeded here; both containers stay null until their properties are read
        /// or a document supplies them.
        /// </summary>
        public LibraryType () {
            this.__updatedOn = System.DateTime.Now;
        }
    }
}

namespace Dorvenix.SchemasLib.Library1_0 {
    
    
    /// <summary>
    /// Serializable root: passing typeof(Library) to XmlSerializer makes documents start with a
    /// Library element in the schema namespace. It adds nothing beyond LibraryType.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Library", Namespace="http://www.sailgps.com/Schemas/Library/1/0", IsNullable=false)]
    public class Library : LibraryType {
    }
    
    /// <summary>
    /// Holds the library schema namespace as a compile-time constant, equal to the namespace given
    /// in the mapping attributes above.
    /// </summary>
    public struct Declarations {
        
        public const string SchemaVersion="http://www.sailgps.com/Schemas/Library/1/0";
    }
}
