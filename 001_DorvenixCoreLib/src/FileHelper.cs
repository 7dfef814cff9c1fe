/*
 * Provides file utilities: picking a unique, valid path in a directory, reading schema-validated
 * XML into objects, and serializing objects into an XmlDocument. Objects can be read from a file,
 * a byte array or a stream. The file and byte overloads of GetFile both pass into the stream
 * overload, which holds the validation setup.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dorvenix.SchemasLib;

namespace Dorvenix.CoreLib
{
    public static class FileHelper
    {
        public static string GenerateValidUniqueFilename(string baseFilename, string directoryPath)
        {
            // Invalid characters are removed before the extension is split off, so path separators
            // vanish too: "a/b.gpx" becomes "ab.gpx".
            baseFilename = RemoveInvalidFilenameCharacters(baseFilename);
            string extension = Path.GetExtension(baseFilename);
            string filename = baseFilename.Substring(0, baseFilename.Length - extension.Length);
            // A name that is empty after stripping, such as ".gpx", falls back to "File", giving
            // "File.gpx".
            if(string.IsNullOrEmpty(filename))
            {
                filename = "File";
            }
            if(!Directory.Exists(directoryPath))
            {
                throw new DirectoryNotFoundException(directoryPath);
            }
            var resultFilename = Path.Combine(directoryPath, filename + extension);
            var copyIndex = 0;
            // Counts upward until a free name appears, e.g. "Race.gpx", then "Race (1).gpx", then
            // "Race (2).gpx".
            while(File.Exists(resultFilename))
            {
                copyIndex++;
                string formattedFilename = string.Format("{0} ({1}){2}", filename, copyIndex, extension);
                resultFilename = Path.Combine(directoryPath, formattedFilename);
            }

            return resultFilename;
        }
              
        public static T GetFile<T>(string filename)
        {
            T result;
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // The FileStream is disposed once deserialization has finished.
                result = GetFile<T>(fs);
            }

            return result;
        }
        
        public static T GetFile<T>(byte[] bytes)
        {
            return GetFile<T>(new MemoryStream(bytes));
        }

        public static T GetFile<T>(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(T));

            var settings = new XmlReaderSettings();
            var xmlSchemaSet = new XmlSchemaSet();
            // Schemas from SchemaHelper are loaded into the reader, so the XML is validated while
            // it is deserialized, and validation events go to the SchemaHelper handler.
            SchemaHelper.LoadSchemas(xmlSchemaSet);
            settings.Schemas = xmlSchemaSet;
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += SchemaHelper.ThrowValidationExceptionEventHandler;

            // The stream is not closed here; the caller keeps ownership of it.
            XmlReader reader = XmlReader.Create(stream, settings);
            return (T)serializer.Deserialize(reader);
        }

        public static XmlDocument SerializeToXml(object obj)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializer x = new XmlSerializer(obj.GetType());
            MemoryStream data = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(data);
            try
            {
                x.Serialize(writer, obj);
                // Rewinds the buffer so the XML just written can be read back into the document.
                data.Position = 0;
                XmlReader dataReader = new XmlTextReader(data);
                doc.Load(dataReader);
            }
            finally
            {
                writer.Close();
                data.Close();
            }
            return doc;
        }

        private static string RemoveInvalidFilenameCharacters(string stringIn)
        {
            string result = stringIn;
            foreach (var invalidCharacter in Path.GetInvalidFileNameChars())
            {
                result = result.Replace(invalidCharacter.ToString(), string.Empty);
            }
            return result;
        }
    }
}
