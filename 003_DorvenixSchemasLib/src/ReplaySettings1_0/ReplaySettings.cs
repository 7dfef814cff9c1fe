namespace Dorvenix.SchemasLib.ReplaySettings1_0 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds the Competitor elements of a replay settings file. Like the other wrappers, its
    /// collection is created lazily so callers never see null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CompetitorsType", Namespace="http://www.sailgps.com/Schemas/ReplaySettings/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorsType {
        [System.Xml.Serialization.XmlElementAttribute(typeof(CompetitorType), ElementName="Competitor", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.sailgps.com/Schemas/ReplaySettings/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CompetitorTypeCollection __CompetitorCollection;
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return CompetitorCollection.GetEnumerator();
        }
        
        public CompetitorType Add(CompetitorType obj) {
            return CompetitorCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CompetitorType this[int index] {
            get {
                return CompetitorCollection[index];
            }
        }
        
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
        /// If the same competitor instance appears twice, removing by value takes out its first
        /// occurrence, which may come before index.
        /// </summary>
        public CompetitorType Remove(int index) {
            CompetitorType tmp = CompetitorCollection[index];
            CompetitorCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            CompetitorCollection.Remove(obj);
        }
        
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
    /// A typed layer over ArrayList. Calls made through an ArrayList reference still reach the
    /// untyped base members and can store objects of any type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompetitorTypeCollection : System.Collections.ArrayList {
        public new CompetitorType Add(CompetitorType obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new default competitor and returns it, so the caller can fill it in place.
        /// </summary>
        public new CompetitorType Add() {
            return this.Add(new CompetitorType());
        }
        
        public new void Insert(int index, CompetitorType obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(CompetitorType obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if an element of another type was stored through
        /// the base ArrayList.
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
