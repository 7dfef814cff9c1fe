namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;
    public struct Declarations {
        /// <summary>
        /// This namespace URI identifies version 2.1 user-information documents; changing it stops
        /// existing files from matching.
        /// </summary>
        public const string SchemaVersion="http://www.trackdevice.example/Schemas/UserInformation/2/1";
    }
}
