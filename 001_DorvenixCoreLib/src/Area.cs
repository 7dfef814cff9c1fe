/*
 * Keeps a latitude/longitude bounding box as two corners, north-east and south-west. Both corners
 * start on one point and grow as points or other areas are merged in. The other two corners, the
 * metre spans and the margin-expanded copy are all worked out on demand from those two corners, so
 * every change goes through Merge. Constructors copy their input point and Merge swaps in new
 * Coordinates objects, so an area never holds a caller's instance.
 */
using System;

namespace Dorvenix.CoreLib
{
    public class Area
    {
        public Area(Coordinates firstPoint, double maxSideLengthInKm)
        {
            // Both corners begin as separate copies of the first point, giving a zero-size area
            // that Merge then widens.
            NorthEastCorner = new Coordinates(firstPoint.Latitude, firstPoint.Longitude);
            SouthWestCorner = new Coordinates(firstPoint.Latitude, firstPoint.Longitude);
            MaxSideLengthInKm = maxSideLengthInKm;
        }

        /// <summary>
        /// Uses 200 as the maximum side length when none is given.
        /// </summary>
        public Area(Coordinates firstPoint) : this(firstPoint, 200)
        {
        }

        /// <summary>
        /// Copies an area by starting at its south-west corner and merging the north-east one; the
        /// new area shares no corner objects with the source, and keeps its maximum side length.
        /// </summary>
        public Area(Area initialArea) : this(initialArea.SouthWestCorner, initialArea.MaxSideLengthInKm)
        {
            Merge(initialArea.NorthEastCorner);
        }

        /// <summary>
        /// Builds a fresh zero-size area at (0, 0) on every read, so callers that merge into it do
        /// not affect one another.
        /// </summary>
        public static Area Default { get { return new Area(new Coordinates(0, 0)); } }
        public double MaxSideLengthInKm { get; }
        public Coordinates NorthEastCorner { get; private set; }
        public Coordinates SouthWestCorner { get; private set; }

        public Coordinates NorthWestCorner
        {
            get { return new Coordinates(NorthEastCorner.Latitude, SouthWestCorner.Longitude); }
        }
        public Coordinates SouthEastCorner
        {
            get { return new Coordinates(SouthWestCorner.Latitude, NorthEastCorner.Longitude); }
        }
        public double HorizontalDistanceInMeters
        {
            get
            {
                double offsetEastInMeters, offsetNorthInMeters;
                // Math.Abs makes the result independent of which corner the offsets are measured
                // from, so only the size of the east component is kept.
                Coordinates.GetHorizontalAndVerticalOffsetsBetweenCoordinates(NorthEastCorner, SouthWestCorner,
                    out offsetEastInMeters, out offsetNorthInMeters);
                return Math.Abs(offsetEastInMeters);
            }
        }
        public double VerticalDistanceInMeters
        {
            get
            {
                double offsetEastInMeters, offsetNorthInMeters;
                Coordinates.GetHorizontalAndVerticalOffsetsBetweenCoordinates(NorthEastCorner, SouthWestCorner,
                    out offsetEastInMeters, out offsetNorthInMeters);
                return Math.Abs(offsetNorthInMeters);
            }
        }
        public void Merge(Area areaToMerge)
        {
            Merge(areaToMerge.NorthEastCorner);
            Merge(areaToMerge.SouthWestCorner);
        }

        public void Merge(Coordinates coordinateToMerge)
        {
            // Each of the four tests is independent, and only the coordinate on the exceeded side
            // is copied into the corner. For example, an area starting at (10, 20) that merges
            // (12, 18), a point north and west of it, ends with NE (12, 20) and SW (10, 18).
            if (coordinateToMerge.IsNorthOf(NorthEastCorner))
            {
                NorthEastCorner = new Coordinates(coordinateToMerge.Latitude, NorthEastCorner.Longitude);
            }

            if (coordinateToMerge.IsSouthOf(SouthWestCorner))
            {
                SouthWestCorner = new Coordinates(coordinateToMerge.Latitude, SouthWestCorner.Longitude);
            }

            if (coordinateToMerge.IsEastOf(NorthEastCorner))
            {
                NorthEastCorner = new Coordinates(NorthEastCorner.Latitude, coordinateToMerge.Longitude);
            }

            if (coordinateToMerge.IsWestOf(SouthWestCorner))
            {
                SouthWestCorner = new Coordinates(SouthWestCorner.Latitude, coordinateToMerge.Longitude);
            }
        }

        public bool Contains(Coordinates c)
        {
            return (c.IsSouthOf(NorthWestCorner) && c.IsEastOf(NorthWestCorner) 
                    && c.IsNorthOf(SouthEastCorner) && c.IsWestOf(SouthEastCorner));
        }

        public bool IsOnEdge(Coordinates c)
        {
            return (c.Latitude == SouthWestCorner.Latitude || c.Latitude == NorthEastCorner.Latitude
                || c.Longitude == SouthWestCorner.Longitude || c.Longitude == NorthEastCorner.Longitude); 
        }
        public override string ToString()
        {
            return string.Format("{0} to {1}", SouthWestCorner, NorthEastCorner);
        }
        public Area AddMargin(double margin)
        {
            // The NW corner is shifted by (-margin, margin) and the SE corner by (margin,
            // -margin). The result starts from the new NW point, merges the new SE one and keeps
            // this area's maximum side length.
            var nwCorner = NorthWestCorner.GetCoordinatesAtOffset(-1*margin, margin);
            var seCorner = SouthEastCorner.GetCoordinatesAtOffset(margin, -1*margin);
            var resultArea = new Area(nwCorner, MaxSideLengthInKm);
            resultArea.Merge(seCorner);
            return resultArea;
        }
    }
}
