/*
 * Turns one track into a KML folder of two-point line strings, each joining a trackpoint to the
 * next, with optional timestamps. The result is validated before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dorvenix.SchemasLib;

namespace Dorvenix.CoreLib
{
    public static class KmlExportHelper
    {
        public static XmlDocument Export(string name, Trackpoints trackpoints, bool includeTimestamps)
        {
            var writer = new KmlWriter(name, includeTimestamps);
            string folderName = trackpoints.Name;
            // The legend shows the track's From and To values.
            string legend = string.Format("Track recorded from {0} to {1}.", trackpoints.From, trackpoints.To);
            var lineStrings = new List<KmlLineString>();
            // A track of n trackpoints gives n - 1 segments, numbered from 1. With zero or one
            // point, no segments are built.
            for (int i = 0; i < trackpoints.Count - 1; i++)
            {
                var point1 = trackpoints[i];
                var point2 = trackpoints[i + 1];
                var description = string.Format("Trackpoint {0}", i + 1);

                // Timestamps are passed as null when includeTimestamps is false.
                var lineString = new KmlLineString(description,
                    point1.Position.Latitude, point1.Position.Longitude, includeTimestamps ? (DateTime?)point1.Timestamp : null,
                    point2.Position.Latitude, point2.Position.Longitude, includeTimestamps ? (DateTime?)point2.Timestamp : null);
                lineStrings.Add(lineString);
            }

            writer.WriteFolder(folderName, legend, lineStrings);
            XmlDocument document = writer.Document;
            if (!SchemaHelper.Validate(document))
            {
                throw new InvalidOperationException("KML document generated did not pass validation.");
            }
            return document;
        }
    }
}
