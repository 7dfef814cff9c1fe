/*
 * Builds GPX 1.0 documents from recorded tracks. The writer is set up with an area's corners as
 * bounds, optional marks become waypoints, and each track becomes one GPX track. The finished
 * document is validated before being returned. Both Export overloads share the thinning loop in
 * WriteTrackpoints.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using Dorvenix.SchemasLib;

namespace Dorvenix.CoreLib
{
    public static class GpxExportHelper
    {
        public static XmlDocument Export(string name, Area bounds, List<Trackpoints> competitorTrackpoints, int trackpointFilterFactor, StringCollection markLegends, StringCollection markNames, List<Coordinates> markPositions)
        {
            // Bounds go in as south-west latitude and longitude, then north-east, converted from
            // double to decimal.
            GpxWriter writer = new GpxWriter(GpxWriter.GpxVersion.Version1_0, name, Convert.ToDecimal(bounds.SouthWestCorner.Latitude), 
                Convert.ToDecimal(bounds.SouthWestCorner.Longitude), 
                Convert.ToDecimal(bounds.NorthEastCorner.Latitude), 
                Convert.ToDecimal(bounds.NorthEastCorner.Longitude));

            // Marks are written only when all three collections are present and equally long.
            // Otherwise they are skipped without error, and the tracks are still exported.
            if (markLegends != null && markPositions != null && markNames != null && markLegends.Count == markPositions.Count && markLegends.Count == markNames.Count)
            {
                for (int i = 0; i < markLegends.Count; i++)
                {
                    string legend = markLegends[i];
                    string markName = markNames[i];
                    var point = markPositions[i];
                    writer.WriteWaypoint(Convert.ToDecimal(point.Latitude), Convert.ToDecimal(point.Longitude), 
                        null, legend, markName);
                }
            }

            foreach (Trackpoints trackpoints in competitorTrackpoints)
            {
                WriteTrackpoints(writer, trackpoints, trackpointFilterFactor);
            }
            XmlDocument document = writer.Document;
            // A document that fails schema validation is not returned; an
            // InvalidOperationException is thrown instead.
            if (!SchemaHelper.Validate(document))
            {
                throw new InvalidOperationException("GPX document generated did not pass validation.");
            }
            return document;
        }

        public static XmlDocument Export(string name, Trackpoints trackpoints)
        {
            // Bounds come from the track's own Bounds area.
            GpxWriter writer = new GpxWriter(GpxWriter.GpxVersion.Version1_0, name,
                Convert.ToDecimal(trackpoints.Bounds.SouthWestCorner.Latitude), Convert.ToDecimal(trackpoints.Bounds.SouthWestCorner.Longitude),
                Convert.ToDecimal(trackpoints.Bounds.NorthEastCorner.Latitude), Convert.ToDecimal(trackpoints.Bounds.NorthEastCorner.Longitude));

            WriteTrackpoints(writer, trackpoints);
            XmlDocument document = writer.Document;
            if (!SchemaHelper.Validate(document))
            {
                throw new InvalidOperationException("GPX document generated did not pass validation.");
            }
            return document;
        }

        private static void WriteTrackpoints(GpxWriter writer, Trackpoints trackpoints)
        {
            // A factor of 1 keeps every trackpoint.
            WriteTrackpoints(writer, trackpoints, 1);
        }

        private static void WriteTrackpoints(GpxWriter writer, Trackpoints trackpoints, int trackpointFilterFactor)
        {
            var trackpointsList = new List<GpxTrackpoint>();
            // Starting at -1 makes the first point index 0, which always passes the filter. With a
            // factor of 3, the points at indexes 0, 3, 6 and so on are kept. The factor must be
            // nonzero, because % 0 throws DivideByZeroException.
            var count = -1;

            foreach (Trackpoint trackpoint in trackpoints)
            {
                count += 1;
                if (count % trackpointFilterFactor == 0)
                {
                    var gpxTrackpoint = new GpxTrackpoint(trackpoint.Position.Latitude, trackpoint.Position.Longitude,
                        trackpoint.Timestamp);
                    trackpointsList.Add(gpxTrackpoint);
                }
            }

            writer.WriteTrack(trackpoints.Name, trackpointsList);
        }
    }
}
