/*
 * Immutable description of one two-point line for KML output: a trimmed name, start and end
 * coordinates and an optional pair of timestamps. KmlWriter reads it to build one Placemark. It
 * adds a TimeSpan only when AreTimestampsIncluded is true and writes the coordinates as longitude,
 * then latitude.
 */
using System;

namespace Dorvenix.SchemasLib
{
    //These objects store the necessary data to dump a race to KML.  One polyline is dumped for each instance
    public class KmlLineString
    {
        /// <summary>
        /// The name is never null: the constructor turns null into an empty string and trims
        /// anything else, so "  Heat 1 " is stored as "Heat 1".
        /// </summary>
        private readonly string name; //Description of the race
        private readonly double startLatitude;
        private readonly double startLongitude;
        private readonly double endLatitude;
        private readonly double endLongitude;
        private readonly bool areTimestampsIncluded;
        private readonly DateTime startTimestamp;
        private readonly DateTime endTimestamp;

        /// <summary>
        /// Passes null for both timestamps, which leaves the line without a time span.
        /// </summary>
        public KmlLineString(string name, double startLatitude, double startLongitude, double endLatitude, double endLongitude)
            : this(name, startLatitude, startLongitude, null, endLatitude, endLongitude, null)
        {
        }

        public KmlLineString(string name, double startLatitude, double startLongitude, DateTime? startTimestamp, double endLatitude, double endLongitude, DateTime? endTimestamp)
        {
            this.name = (name == null) ? string.Empty : name.Trim();

            this.startLatitude = startLatitude;
            this.startLongitude = startLongitude;
            this.endLatitude = endLatitude;
            this.endLongitude = endLongitude;

            // Timestamps must come as a pair. With a start time given and the end null, the two
            // comparisons differ and the constructor throws ArgumentException.
            if (startTimestamp == null != (endTimestamp == null))
            {
                throw new ArgumentException("Start and end timestamps must be both included or both excluded");
            }

            this.areTimestampsIncluded = (startTimestamp != null);

            // When timestamps are excluded, both DateTime fields keep their default value, which
            // is why the getters below refuse to return them.
            if (this.areTimestampsIncluded)
            {
                this.startTimestamp = startTimestamp.Value;
                this.endTimestamp = endTimestamp.Value;
            }
        }

        public string Name
        {
            get { return this.name; }
        }

        public double StartLatitude
        {
            get { return this.startLatitude; }
        }

        public double StartLongitude
        {
            get { return this.startLongitude; }
        }

        public double EndLatitude
        {
            get { return this.endLatitude; }
        }

        public double EndLongitude
        {
            get { return this.endLongitude; }
        }

        public bool AreTimestampsIncluded
        {
            get { return this.areTimestampsIncluded; }
        }

        public DateTime StartTimestamp
        {
            get
            {
                // Reading either timestamp on a line built without times throws
                // InvalidOperationException, so check AreTimestampsIncluded first.
                if (!this.areTimestampsIncluded)
                {
                    throw new InvalidOperationException("Cannot read start timestamp if timestamps are not included.");
                }

                return this.startTimestamp;
            }
        }

        public DateTime EndTimestamp
        {
            get
            {
                if (!this.areTimestampsIncluded)
                {
                    throw new InvalidOperationException("Cannot read end timestamp if timestamps are not included.");
                }

                return this.endTimestamp;
            }
        }
    }
}
