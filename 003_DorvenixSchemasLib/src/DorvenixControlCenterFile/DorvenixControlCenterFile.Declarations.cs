/*
 * Constants and an XML-mapped enum for a control center file: one schema namespace string, plus a
 * tag name type whose three values serialize as their own names.
 */
namespace Dorvenix.SchemasLib.DorvenixControlCenterFile {
    
    
    public struct Declarations {
        
        public const string SchemaVersion = "http://www.trackdevice.example/DorvenixControlCenter";
    }
    
    [System.Serializable()]
    public enum TagNameType {
        
        [System.Xml.Serialization.XmlEnum("SailorName")]
        SailorName,
        
        [System.Xml.Serialization.XmlEnum("BoatName")]
        BoatName,
        
        [System.Xml.Serialization.XmlEnum("SailNo")]
        SailNo,
    }
}
