/*
 * Loads the library's XSD schemas from embedded string resources into a schema set and validates
 * XML documents against that set. LoadSchemas parses each schema text with XmlSerializer, adds it
 * and compiles the set. The Validate overloads then attach a set to the document and turn the
 * first validation error into a false result. A schema problem during loading surfaces as an
 * ApplicationException from the set's handler, not through any return value.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using Dorvenix.SchemasLib.Schemas;

namespace Dorvenix.SchemasLib
{
    public static class SchemaHelper
    {
        //Schemas are loaded as embedded resources
        public static void LoadSchemas(XmlSchemaSet xs)
        {
            // One serializer for the XmlSchema type turns each resource string into a schema
            // object.
            XmlSerializer ser = new XmlSerializer(typeof(XmlSchema));

            // Each call adds another subscription to the passed set, so loading twice into one set
            // attaches the handler twice.
            xs.ValidationEventHandler += new ValidationEventHandler(xs_ValidationEventHandler);

            //explicitly ignore external schema locations
            xs.XmlResolver = null;

            //read and add each schema
            XmlSchema dorvenixControlCenterFileSchema = (XmlSchema)ser.Deserialize(new XmlTextReader(new StringReader(SchemaResources.DorvenixControlCenterFile_xsd)));
            xs.Add(dorvenixControlCenterFileSchema);

            XmlSchema raceDefinitionSchema = (XmlSchema)ser.Deserialize(new XmlTextReader(new StringReader(SchemaResources.RaceDefinition_xsd)));
            xs.Add(raceDefinitionSchema);

            XmlSchema userInformationSchema = (XmlSchema)ser.Deserialize(new XmlTextReader(new StringReader(SchemaResources.UserInformation_xsd)));
            xs.Add(userInformationSchema);

            XmlSchema gpx1_0Schema = (XmlSchema)ser.Deserialize(new XmlTextReader(new StringReader(SchemaResources.gpx1_0_xsd)));
            xs.Add(gpx1_0Schema);

            XmlSchema gpx1_1Schema = (XmlSchema)ser.Deserialize(new XmlTextReader(new StringReader(SchemaResources.gpx1_1_xsd)));
            xs.Add(gpx1_1Schema);

            XmlSchema kmlSchema = (XmlSchema)ser.Deserialize(new XmlTextReader(new StringReader(SchemaResources.kml21_xsd)));
            xs.Add(kmlSchema);            

            //required before calling Validate method
            xs.Compile();
        }

        /// <summary>
        /// Any warning or error raised while adding or compiling a schema ends the load with an
        /// exception carrying its message.
        /// </summary>
        private static void xs_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            throw new System.ApplicationException(string.Format("The schema file is invalid: {0}", e.Message));
        }

        /// <summary>
        /// Builds and compiles a fresh set on every call; the other overload lets a loaded set be
        /// reused.
        /// </summary>
        public static bool Validate(XmlDocument doc)
        {
            XmlSchemaSet schemas = new XmlSchemaSet();
            
            SchemaHelper.LoadSchemas(schemas);
            return Validate(doc, schemas);
        }

        public static bool Validate(XmlDocument doc, XmlSchemaSet schemas)
        {
            //the schema for the document's root namespace must be loaded
            if (!schemas.Contains(doc.DocumentElement.NamespaceURI))
            {
                throw new InvalidOperationException(string.Format("Cannot validate the document with root element from the namespace \"{0}\" as a schema for " +
                                                                  "this namespace is not loaded.", doc.DocumentElement.NamespaceURI));
            }

            // Replaces whatever schema set the document held before.
            doc.Schemas = schemas;
            try
            {
                // The first error thrown by the handler ends validation and is caught below.
                // Callers therefore learn only pass or fail, never which node failed.
                doc.Validate(ThrowValidationExceptionEventHandler);
                return true;
            }
            catch (Exception)
            {
                return false;
            }            
        }

        public static void ThrowValidationExceptionEventHandler(object sender, ValidationEventArgs e)
        {
            // Validation warnings carry an exception too, so only errors are thrown.
            if (e.Severity == XmlSeverityType.Error && e.Exception != null)
            {
                throw e.Exception;
            }
        }
    }
}
