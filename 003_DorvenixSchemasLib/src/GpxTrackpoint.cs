/*
 * Mutable holder for a latitude, longitude and timestamp. GpxWriter.WriteTrack turns each one into
 * a trkpt element, converting the coordinates to decimal and cutting the time to whole seconds.
 */
using System;

namespace Dorvenix.SchemasLib
{
    /// <summary>
    /// Stores information about a trackpoint that is to be exported to GPX
    /// </summary>
    public class GpxTrackpoint
    {
        private double latitude;
        private double longitude;
        private DateTime timestamp;

        public GpxTrackpoint(double latitude, double longitude, DateTime timestamp)
        {
            this.latitude = latitude;
            this.longitude = longitude;
            this.timestamp = timestamp;
        }

        /// <summary>
        /// Without a time, the timestamp is DateTime.MinValue, and WriteTrack still writes it as
        /// the point's time element.
        /// </summary>
        public GpxTrackpoint(double latitude, double longitude) : this(latitude, longitude, DateTime.MinValue) { }

        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        public DateTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }
    }
}
