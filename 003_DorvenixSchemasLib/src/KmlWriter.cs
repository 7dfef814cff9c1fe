using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorvenix.SchemasLib
{
    /// <summary>
    /// Builds a KML 2.1 document with a single Document element. WriteFolder appends folders in the
    /// order it is called.
    /// </summary>
    public class KmlWriter
    {
        //name spaces and schema file definitions for KML 2.1 versions
        private const string KML_V_2_1_NAMESPACE = @"http://earth.google.com/kml/2.1";
        private const string KML_V_2_1_SCHEMA_LOCATION = @"http://code.google.com/apis/kml/schema/kml21.xsd";
        private const string XSI_NAMESPACE = @"http://www.w3.org/2001/XMLSchema-instance";
        
        //StyleID to be assigned to each placemark for display
        private const string LINE_STYLE_ID = "defaultLineStyle";
        private XmlDocument document;
        private XmlElement documentElement;

        public KmlWriter(string name, bool includeTimestamps)
        {
            document = new XmlDocument();

            // <kml xmlns="http://earth.google.com/kml/2.1" 
            //      xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" 
            //      xsi:schemaLocation="http://earth.google.com/kml/2.1 http://code.google.com/apis/kml/schema/kml21.xsd" 

            //common root element for 2.1 version
            XmlElement kmlElement = document.CreateElement("kml", KML_V_2_1_NAMESPACE);
            kmlElement.SetAttribute("schemaLocation", XSI_NAMESPACE, string.Format("{0} {1}", KML_V_2_1_NAMESPACE, KML_V_2_1_SCHEMA_LOCATION));
            document.AppendChild(kmlElement);

            this.documentElement = document.CreateElement("Document", KML_V_2_1_NAMESPACE);
            kmlElement.AppendChild(this.documentElement);

            //document-level information (name, description, style)
            XmlElement nameElement = document.CreateElement("name", KML_V_2_1_NAMESPACE);
            nameElement.InnerText = name;
            this.documentElement.AppendChild(nameElement);

            XmlElement descriptionElement = document.CreateElement("description", KML_V_2_1_NAMESPACE);
            // The description text states whether timestamps were requested. This flag does not
            // enforce that the lines passed later actually carry timestamps.
            descriptionElement.InnerText = string.Format("Dorvenix KML output {0}(www.dorvenix.com)", includeTimestamps ? "with timestamps " : string.Empty);
            this.documentElement.AppendChild(descriptionElement);

            //style element must appear after description element
            XmlElement styleElement = CreateStyleElement(document);
            this.documentElement.AppendChild(styleElement);
        }

        public XmlDocument Document
        {
            get { return this.document; }
        }

        //Default style for line color/width.  Line color is white.  Each Placemark will re-use this element for rendering.
        private static XmlElement CreateStyleElement(XmlDocument kmlDocument)
        {
            XmlElement styleElement = kmlDocument.CreateElement("Style", KML_V_2_1_NAMESPACE);
            styleElement.SetAttribute("id", LINE_STYLE_ID);

            XmlElement lineStyleElement = kmlDocument.CreateElement("LineStyle", KML_V_2_1_NAMESPACE);
            styleElement.AppendChild(lineStyleElement);

            //hex string for color - "ffffffff" (opaque white)
            XmlElement colorElement = kmlDocument.CreateElement("color", KML_V_2_1_NAMESPACE);
            // KML colors are in aabbggrr order. With all channels at ff, the order makes no
            // difference here.
            colorElement.InnerText = "ffffffff";
            lineStyleElement.AppendChild(colorElement);

            XmlElement widthElement = kmlDocument.CreateElement("width", KML_V_2_1_NAMESPACE);
            widthElement.InnerText = XmlConvert.ToString(8);
            lineStyleElement.AppendChild(widthElement);

            return styleElement;
        }



        //<Placemark>
        //      <name>Tessellated</name>
        //      <TimeSpan>
        //          <begin>2005-05-11T13:22:52Z</begin>
        //          <end>2005-05-11T20:19:56Z</end>
        //      </Timespan>
        //      <styleUrl>#defaultLineStyle</styleUrl>
        //      <LineString>
        //          <tessellate>1</tessellate>
        //          <coordinates>
        //          -112.0814237830345,36.10677870477137,0
        //          -112.0870267752693,36.0905099328766,0
        //          </coordinates>
        //      </LineString>
        //</Placemark> 
        private static XmlElement CreatePlacemarkElement(XmlDocument doc, KmlLineString kmlLineString)
        {
            XmlElement placemarkElement = doc.CreateElement("Placemark", KML_V_2_1_NAMESPACE);

            XmlElement nameElement = doc.CreateElement("name", KML_V_2_1_NAMESPACE);
            nameElement.InnerText = kmlLineString.Name;
            placemarkElement.AppendChild(nameElement);

            //optional element to define a time from the TimeSpan element
            if (kmlLineString.AreTimestampsIncluded)
            {
                XmlElement timeSpanElement = CreateTimeSpanElement(doc, kmlLineString.StartTimestamp, kmlLineString.EndTimestamp);
                placemarkElement.AppendChild(timeSpanElement);
            }

            //style URL reference
            XmlElement styleUrlElement = doc.CreateElement("styleUrl", KML_V_2_1_NAMESPACE);
            styleUrlElement.InnerText = string.Format("#{0}", LINE_STYLE_ID);
            placemarkElement.AppendChild(styleUrlElement);

            //Element to define the polyline
            XmlElement linestringElement = doc.CreateElement("LineString", KML_V_2_1_NAMESPACE);
            placemarkElement.AppendChild(linestringElement);

            //tessellate allows line to follow terrain (default is 0)
            XmlElement tessellateElement = doc.CreateElement("tessellate", KML_V_2_1_NAMESPACE);
            tessellateElement.InnerText = XmlConvert.ToString(1);
            linestringElement.AppendChild(tessellateElement);

            //1) Coordinates are written as longitude, latitude - rather than latitude, longitude.  Swapped values do not generate an error.
            //2) Coordinate sets are separated by single spaces, with a trailing space after the final coordinate set.
            XmlElement coordinatesElement = doc.CreateElement("coordinates", KML_V_2_1_NAMESPACE);
            // Every point has an altitude of 0. A line from (lat 10, lon 20) to (lat 11, lon 21)
            // is written as "20,10,0 21,11,0 ".
            coordinatesElement.InnerText = string.Format("{0},{1},0 {2},{3},0 ", XmlConvert.ToString(kmlLineString.StartLongitude), XmlConvert.ToString(kmlLineString.StartLatitude),
                                                                                 XmlConvert.ToString(kmlLineString.EndLongitude), XmlConvert.ToString(kmlLineString.EndLatitude));
            linestringElement.AppendChild(coordinatesElement);

            return placemarkElement;
        }

        //  <TimeSpan>
        //      <begin>2005-05-11T13:22:52Z</begin>
        //      <end>2005-05-11T20:19:56Z</end>
        //  </Timespan>
        private static XmlElement CreateTimeSpanElement(XmlDocument doc, DateTime begin, DateTime end)
        {
            XmlElement timespanElement = doc.CreateElement("TimeSpan", KML_V_2_1_NAMESPACE);

            XmlElement beginElement = doc.CreateElement("begin", KML_V_2_1_NAMESPACE);
            // The times are written as local time with the machine's UTC offset, whereas GpxWriter
            // writes its times in UTC.
            beginElement.InnerText = XmlConvert.ToString(begin, XmlDateTimeSerializationMode.Local);
            timespanElement.AppendChild(beginElement);

            XmlElement endElement = doc.CreateElement("end", KML_V_2_1_NAMESPACE);
            endElement.InnerText = System.Xml.XmlConvert.ToString(end, XmlDateTimeSerializationMode.Local);
            timespanElement.AppendChild(endElement);

            return timespanElement;
        }

        //writes a KML Folder holding one Placemark per line, all using the document-level line style
        public void WriteFolder(string folderName, string folderDescription, List<KmlLineString> lines)
        {
            XmlElement folderElement = document.CreateElement("Folder", KML_V_2_1_NAMESPACE);

            XmlElement folderNameElement = document.CreateElement("name", KML_V_2_1_NAMESPACE);
            folderNameElement.InnerText = folderName;
            folderElement.AppendChild(folderNameElement);

            //folder is collapsed
            XmlElement folderOpenElement = document.CreateElement("open", KML_V_2_1_NAMESPACE);
            folderOpenElement.InnerText = XmlConvert.ToString(0);
            folderElement.AppendChild(folderOpenElement);

            XmlElement folderDescriptionElement = document.CreateElement("description", KML_V_2_1_NAMESPACE);
            folderDescriptionElement.InnerText = folderDescription;
            folderElement.AppendChild(folderDescriptionElement);
            
            // An empty list still produces a Folder element holding only its name, open flag and
            // description.
            foreach (KmlLineString line in lines)
            {
                XmlElement placemarkElement = CreatePlacemarkElement(document, line);
                folderElement.AppendChild(placemarkElement);
            }

            documentElement.AppendChild(folderElement);
        }
    }
}
