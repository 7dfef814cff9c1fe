using System;
using System.Collections.Generic;
using System.Xml;

namespace Dorvenix.SchemasLib
{
    /// <summary>
    /// Class used to output GPX (v1.0 and v1.1) files
    /// </summary>
    public class GpxWriter
    {
        public enum GpxVersion
        {
            Version1_0,
            Version1_1
        }
        
        //name spaces and schema file definitions for GPX versions
        private const string GPX_V_1_0_NAMESPACE = @"http://www.topografix.com/GPX/1/0";
        private const string GPX_V_1_0_SCHEMA_LOCATION = @"http://www.topografix.com/GPX/1/0/gpx.xsd";
        private const string GPX_V_1_1_NAMESPACE = @"http://www.topografix.com/GPX/1/1";
        private const string GPX_V_1_1_SCHEMA_LOCATION = @"http://www.topografix.com/GPX/1/1/gpx.xsd";
        private const string XSI_NAMESPACE = @"http://www.w3.org/2001/XMLSchema-instance";

        private string gpxNamespace;
        private string gpxSchemaLocation;
        private XmlDocument document;

        /// <summary>
        /// The constructor writes the basic GPX structure common to both v1.0 and 1.1
        /// </summary>
        /// <param name="version">GPX version (0 = 1.0, 1 = 1.1)</param>
        /// <param name="name">Name of the top-most GPX element (metadata/data)</param>
        public GpxWriter(GpxVersion version, string name)
        {
            document = new XmlDocument();

            //set namespace and scheme file versions depending on version of GPX to output
            string gpxVersion;
            // The namespace chosen here is reused for every element created later, so all output
            // stays in the one GPX version.
            switch (version)
            {
                case GpxVersion.Version1_0:
                    gpxNamespace = GPX_V_1_0_NAMESPACE;
                    gpxSchemaLocation = GPX_V_1_0_SCHEMA_LOCATION;
                    gpxVersion = "1.0";
                    break;

                case GpxVersion.Version1_1:
                    gpxNamespace = GPX_V_1_1_NAMESPACE;
                    gpxSchemaLocation = GPX_V_1_1_SCHEMA_LOCATION;
                    gpxVersion = "1.1";
                    break;

                // Reached only for a value cast into GpxVersion that is not a defined member.
                default:
                    throw new InvalidOperationException("Unhandled GPX version.");
            }

            //add main element & namespaces
            XmlElement gpxElement = document.CreateElement("gpx", gpxNamespace);
            gpxElement.SetAttribute("version", gpxVersion);
            gpxElement.SetAttribute("creator", "Dorvenix - http://www.dorvenix.com");
            // Using the xsi namespace makes XmlDocument declare a prefix for it, producing
            // xsi:schemaLocation.
            gpxElement.SetAttribute("schemaLocation", XSI_NAMESPACE, string.Format("{0} {1}", gpxNamespace, gpxSchemaLocation));

            //add metadata element
            //GPX 1.0
            //  "time" is the element specific to each version with the same meaning, just not lexically identical
            //GPX 1.1
            //  "time" element is wrapped with a "metadata" element
            XmlElement metadataName = document.CreateElement("name", gpxNamespace);
            // Throws NullReferenceException when name is null.
            metadataName.InnerText = name.Trim();

            XmlElement metadataTime = document.CreateElement("time", gpxNamespace);
            // The document time is the moment of writing, converted to UTC. For example, 14:00
            // local at UTC+2 is written as 12:00Z.
            metadataTime.InnerXml = System.Xml.XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Utc);

            switch (version)
            {
                case GpxVersion.Version1_0:
                    gpxElement.AppendChild(metadataName);
                    gpxElement.AppendChild(metadataTime);
                    break;

                case GpxVersion.Version1_1:
                    XmlElement metadataElement = document.CreateElement("metadata", gpxNamespace);
                    metadataElement.AppendChild(metadataName);
                    metadataElement.AppendChild(metadataTime);
                    gpxElement.AppendChild(metadataElement);
                    break;

                default:
                    throw new InvalidOperationException("Unhandled GPX version.");
            }

            document.AppendChild(gpxElement);
        }

        /// <summary>
        /// Create the GPX document with metadata and add a "boundingbox" element
        /// </summary>
        public GpxWriter(GpxVersion version, string name, decimal minLatitude, decimal minLongitude, decimal maxLatitude, decimal maxLongitude) : this(version, name)
        {            
            //add bounding box information to control automatic zoom when viewing GPX - this will create a valid document with incorrect bounds
            //if trackpoint added that is outside the box.
            XmlElement boundsElement = document.CreateElement("bounds", gpxNamespace); 
            boundsElement.SetAttribute("minlat", XmlConvert.ToString(minLatitude));
            boundsElement.SetAttribute("minlon", XmlConvert.ToString(minLongitude));
            boundsElement.SetAttribute("maxlat", XmlConvert.ToString(maxLatitude));
            boundsElement.SetAttribute("maxlon", XmlConvert.ToString(maxLongitude));

            // GPX 1.1 keeps the bounds inside the metadata element, GPX 1.0 directly under gpx.
            XmlNode boundsParent = version == GpxVersion.Version1_1 ? document.DocumentElement.FirstChild : document.DocumentElement;
            boundsParent.AppendChild(boundsElement);
        }

        public XmlDocument Document
        {
            get { return document; }
        }

        public void WriteTrack(string trackName, List<GpxTrackpoint> trackpoints)
        {
            // An empty list adds nothing at all, not even an empty trk element.
            if (trackpoints.Count > 0)
            {
                XmlElement trksegElement = AddTrackToGpx(trackName);
                foreach (GpxTrackpoint gpxPoint in trackpoints)
                                       {
                                           // Convert.ToDecimal throws OverflowException for NaN or
                                           // infinite coordinates.
                                           WriteTrackpoint(trksegElement, Convert.ToDecimal(gpxPoint.Latitude), Convert.ToDecimal(gpxPoint.Longitude), gpxPoint.Timestamp);
                                       }
            }
        }

        /// <summary>
        /// A null time omits the time element. The name and desc elements are always written, even
        /// when empty.
        /// </summary>
        public void WriteWaypoint(decimal latitude, decimal longitude, DateTime? time, string name, string description)
        {
            XmlElement wptElement = document.CreateElement("wpt", gpxNamespace);
            
            //wpt element lat & lon are attributes
            wptElement.SetAttribute("lat", XmlConvert.ToString(latitude));
            wptElement.SetAttribute("lon", XmlConvert.ToString(longitude));

            //time is optional
            if (time.HasValue)
            {
                XmlElement timeElement = document.CreateElement("time", gpxNamespace);
                timeElement.InnerXml = System.Xml.XmlConvert.ToString(time.Value, XmlDateTimeSerializationMode.Utc);
                wptElement.AppendChild(timeElement);
            }

            XmlElement nameElement = document.CreateElement("name", gpxNamespace);
            // InnerText escapes the text, so names containing '<' or '&' are written as text.
            nameElement.InnerText = name;
            wptElement.AppendChild(nameElement);

            XmlElement descriptionElement = document.CreateElement("desc", gpxNamespace);
            descriptionElement.InnerText = description;
            wptElement.AppendChild(descriptionElement);

            document.DocumentElement.AppendChild(wptElement);
        }

        /// <summary>
        /// Returns the rte element so WriteRoutePoint and WriteLine can add points to it.
        /// </summary>
        public XmlElement WriteRoute(string name)
        {
            XmlElement routeElement = document.CreateElement("rte", gpxNamespace);

            XmlElement nameElement = document.CreateElement("name", gpxNamespace);
            nameElement.InnerText = name;
            routeElement.AppendChild(nameElement); 
            
            document.DocumentElement.AppendChild(routeElement);
            
            return routeElement;
        }

        public void WriteRoutePoint(XmlElement rteElement, decimal latitude, decimal longitude)
        {
            XmlElement rteptElement = document.CreateElement("rtept", gpxNamespace);

            //rtept element lat & lon are attributes
            rteptElement.SetAttribute("lat", XmlConvert.ToString(latitude));
            rteptElement.SetAttribute("lon", XmlConvert.ToString(longitude));

            rteElement.AppendChild(rteptElement);
        }

        private XmlElement AddTrackToGpx(string name)
        {
            XmlElement trkElement = document.CreateElement("trk", gpxNamespace);
            XmlElement nameElement = document.CreateElement("name", gpxNamespace);
            // The name is escaped by hand before going into InnerXml. Assigning InnerText instead
            // would escape it a second time.
            nameElement.InnerXml = ReplaceXmlSpecialCharacters(name);
            trkElement.AppendChild(nameElement);

            XmlElement trksegElement = document.CreateElement("trkseg", gpxNamespace);
            trkElement.AppendChild(trksegElement);

            document.DocumentElement.AppendChild(trkElement);

            return trksegElement;
        }

        private void WriteTrackpoint(XmlElement trksegElement, decimal latitude, decimal longitude, DateTime timestamp)
        {
            XmlElement trkptElement = document.CreateElement("trkpt", gpxNamespace);

            //trkpt element lat & lon are attributes
            trkptElement.SetAttribute("lat", XmlConvert.ToString(latitude));
            trkptElement.SetAttribute("lon", XmlConvert.ToString(longitude));

            //time element
            XmlElement timeElement = document.CreateElement("time", gpxNamespace);

            //time with precision to seconds
            DateTime timestampWithSecondPrecision = new DateTime(timestamp.Year, timestamp.Month, timestamp.Day, timestamp.Hour, timestamp.Minute, timestamp.Second, timestamp.Kind);
            timeElement.InnerXml = XmlConvert.ToString(timestampWithSecondPrecision, XmlDateTimeSerializationMode.Utc);
            trkptElement.AppendChild(timeElement);

            //add the single trkpt
            trksegElement.AppendChild(trkptElement);
        }

        //escape the special characters used in xml file
        private string ReplaceXmlSpecialCharacters(string originalString)
        {
            return originalString.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        /// <summary>
        /// Writes two route points. The first is intermediatePoint when one is given, otherwise
        /// lineStart, so lineStart is never written when an intermediate point exists. The second
        /// is always lineEnd.
        /// </summary>
        public void WriteLine(XmlElement route, GpxTrackpoint lineStart, GpxTrackpoint intermediatePoint, GpxTrackpoint  lineEnd)
        {
            if (intermediatePoint == null)
            {
                this.WriteRoutePoint(route, Convert.ToDecimal(lineStart.Latitude), Convert.ToDecimal(lineStart.Longitude));
            }
            else
            {
                this.WriteRoutePoint(route, Convert.ToDecimal(intermediatePoint.Latitude), Convert.ToDecimal(intermediatePoint.Longitude));
            }

            this.WriteRoutePoint(route, Convert.ToDecimal(lineEnd.Latitude), Convert.ToDecimal(lineEnd.Longitude));
        }
    }
}
