/*
 * Represents a point on the Earth as decimal-degree latitude and longitude, checking both ranges
 * when it is built. It can also be built from, and read back as, a sign plus whole degrees plus
 * decimal minutes. Direction tests, metre offsets, distance and offset-based projection all use a
 * flat-plane approximation on a sphere with a fixed radius. Equality, hashing and ToString all
 * work on the degree-and-minute form rounded to five decimal places of a minute. So two values
 * count as equal when they match at that precision, even if the underlying doubles differ.
 */
using System;

namespace Dorvenix.CoreLib
{
    public class Coordinates : IEquatable<Coordinates>
    {
        #region Private members

        private const double DegreesPerRadians = 57.29577951308232; // 180 / PI
        private const double RadiansPerDegree = 0.017453292519943295; // PI / 180
        /// <summary>
        /// Treated as a spherical radius. Every offset and distance in this class comes out in
        /// metres because of it.
        /// </summary>
        private const double RadiusOfTheEarthInMeters = 6378100;

        #endregion

        #region Public methods

        /// <summary>
        /// Both bounds are inclusive, so -90, 90, -180 and 180 are accepted. Anything outside them
        /// throws before the instance is returned.
        /// </summary>
        public Coordinates(double latitude, double longitude)
        {
            if (latitude > 90 || latitude < -90)
            {
                throw new ArgumentOutOfRangeException("latitude", "Latitude values must be between -90 and +90 degrees.");
            }
            this.Latitude = latitude;

            if (longitude > 180 || longitude < -180)
            {
                throw new ArgumentOutOfRangeException("longitude", "Longitude values must be between -180 and +180 degrees.");
            }
            this.Longitude = longitude;
        }

        /// <summary>
        /// Each part is turned into decimal degrees first, and only then range-checked by the main
        /// constructor. For example, 90 degrees with 30 minutes gives 90.5 and is rejected there.
        /// </summary>
        public Coordinates(bool isLatitudePositive, int degreesLatitude, decimal minutesLatitude, bool isLongitudePositive, int degreesLongitude, decimal minutesLongitude)
            : this(CreateCoordinateValue(isLatitudePositive, degreesLatitude, minutesLatitude), CreateCoordinateValue(isLongitudePositive, degreesLongitude, minutesLongitude))
        {
        }

        /// <summary>
        /// Example: isPositive false, degrees 12, minutes 15 gives (12 + 0.25) * -1 = -12.25.
        /// Minutes above 60 are not rejected here; they simply add more degrees.
        /// </summary>
        private static double CreateCoordinateValue(bool isPositive, int degrees, decimal minutes)
        {
            if (degrees < 0)
            {
                throw new ArgumentOutOfRangeException("degrees", "Value for degrees must be greater than zero.");
            }
            if (minutes < 0)
            {
                throw new ArgumentOutOfRangeException("minutes", "Value for minutes must be greater than zero.");
            }
            // The division by 60 is done in decimal before the conversion to double. The sign
            // comes only from the flag, since negative inputs were already rejected.
            return ((double)(degrees + (minutes / 60m)) * (isPositive ? 1 : -1));
        }

        /// <summary>
        /// Only the constructors set these values, so an instance does not change after it is
        /// built. The hash and equality results depend on that.
        /// </summary>
        public double Latitude { private set; get; }

        public double Longitude { private set; get; }

        /// <returns>
        /// True if latitude is north of zero. False if latitude is south of zero.
        /// </returns>
        public bool IsLatitudePositive
        {
            // Each component getter reruns the full decomposition of its value, so reading all
            // three parts does the work three times.
            get
            {
                bool isPositive;
                int degrees;
                decimal minutes;
                GetDegreesAndMinutes(this.Latitude, out isPositive, out degrees, out minutes);
                return isPositive;
            }
        }

        public int DegreesLatitude
        {
            get
            {
                bool isPositive;
                int degrees;
                decimal minutes;
                GetDegreesAndMinutes(this.Latitude, out isPositive, out degrees, out minutes);
                return degrees;
            }
        }

        /// <summary>
        /// Rounded to five decimal places by GetDegreesAndMinutes, so this can differ slightly from
        /// the raw fraction of the latitude.
        /// </summary>
        public decimal MinutesLatitude
        {
            get
            {
                bool isPositive;
                int degrees;
                decimal minutes;
                GetDegreesAndMinutes(this.Latitude, out isPositive, out degrees, out minutes);
                return minutes;
            }
        }

        /// <returns>
        /// True if longitude is east of zero. False if longitude is west of zero.
        /// </returns>
        public bool IsLongitudePositive
        {
            get
            {
                bool isPositive;
                int degrees;
                decimal minutes;
                GetDegreesAndMinutes(this.Longitude, out isPositive, out degrees, out minutes);
                return isPositive;
            }
        }

        public int DegreesLongitude
        {
            get
            {
                bool isPositive;
                int degrees;
                decimal minutes;
                GetDegreesAndMinutes(this.Longitude, out isPositive, out degrees, out minutes);
                return degrees;
            }
        }

        public decimal MinutesLongitude
        {
            get
            {
                bool isPositive;
                int degrees;
                decimal minutes;
                GetDegreesAndMinutes(this.Longitude, out isPositive, out degrees, out minutes);
                return minutes;
            }
        }

        /// <summary>
        /// A strict comparison, so equal latitudes make both IsNorthOf and IsSouthOf false.
        /// </summary>
        public bool IsNorthOf(Coordinates coordinatesToCompareWith)
        {
            return this.Latitude > coordinatesToCompareWith.Latitude;
        }

        public bool IsSouthOf(Coordinates coordinatesToCompareWith)
        {
            return this.Latitude < coordinatesToCompareWith.Latitude;
        }

        public bool IsEastOf(Coordinates coordinatesToCompareWith)
        {
            // The sine of the longitude difference handles wrap-around at ±180. For this = -170
            // and other = 170, the difference is 340°, whose sine is negative, so this counts as
            // east. Equal longitudes, or longitudes 180° apart, give a sine of about zero and are
            // neither east nor west.
            return this.GetSinOfDifference(coordinatesToCompareWith.Longitude) < 0;
        }

        public bool IsWestOf(Coordinates coordinatesToCompareWith)
        {
            return this.GetSinOfDifference(coordinatesToCompareWith.Longitude) > 0;
        }

        public double DistanceFrom(Coordinates coordinatesToCompareWith)
        {
            // The argument is passed as the first coordinate, so the cosine correction uses its
            // latitude, not this one. Swapping the two points can therefore change the result
            // slightly.
            return GetDistanceBetweenCoordinates(coordinatesToCompareWith, this);
        }

        public void HorizontalAndVerticalOffsetsFrom(Coordinates coordinatesToCompareWith, out double horizontalOffset, out double verticalOffset)
        {
            GetHorizontalAndVerticalOffsetsBetweenCoordinates(coordinatesToCompareWith, this, out horizontalOffset, out verticalOffset);
        }

        /// <summary>
        /// Offsets go from the first point to the second. The longitude difference is scaled by the
        /// cosine of the first latitude. Example: (0, 0) to (0, 1) gives a horizontal offset of
        /// 6378100 * 0.0174533 * 1, about 111319 m, and a vertical offset of 0.
        /// </summary>
        public static void GetHorizontalAndVerticalOffsetsBetweenCoordinates(Coordinates firstCoordinate, Coordinates secondCoordinate, out double horizontalOffset, out double verticalOffset)
        {
            double deltaLng = (secondCoordinate.Longitude - firstCoordinate.Longitude) * Coordinates.RadiansPerDegree;
            double deltaLat = (secondCoordinate.Latitude - firstCoordinate.Latitude) * Coordinates.RadiansPerDegree;

            horizontalOffset = Coordinates.RadiusOfTheEarthInMeters * deltaLng * Math.Cos(firstCoordinate.Latitude * Coordinates.RadiansPerDegree);
            verticalOffset = Coordinates.RadiusOfTheEarthInMeters * deltaLat;
        }

        /// <summary>
        /// Reverses the offset formula, using this latitude for the cosine. The longitude is not
        /// wrapped, so a result beyond ±180 (or a latitude beyond ±90) makes the constructor throw.
        /// </summary>
        public Coordinates GetCoordinatesAtOffset(double horizontalOffset, double verticalOffset)
        {
            double deltaLat = verticalOffset / Coordinates.RadiusOfTheEarthInMeters;
            double deltaLng = horizontalOffset / (Coordinates.RadiusOfTheEarthInMeters * Math.Cos(this.Latitude * Coordinates.RadiansPerDegree));

            double referenceOffsetLat = deltaLat * Coordinates.DegreesPerRadians;
            double referenceOffsetLng = deltaLng * Coordinates.DegreesPerRadians;

            double referenceLat = referenceOffsetLat + this.Latitude;
            double referenceLng = referenceOffsetLng + this.Longitude;

            return new Coordinates(referenceLat, referenceLng);
        }

        public static double GetDistanceBetweenCoordinates(Coordinates firstCoordinate, Coordinates secondCoordinate)
        {
            double horizontalOffset, verticalOffset;
            GetHorizontalAndVerticalOffsetsBetweenCoordinates(firstCoordinate, secondCoordinate, out horizontalOffset, out verticalOffset);
            // The two offsets are treated as legs of a right triangle on a flat plane.
            return Math.Sqrt(Math.Pow(horizontalOffset, 2) + Math.Pow(verticalOffset, 2));
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", Coordinates.ConvertToDegreesAndMinutesString(this.Latitude), Coordinates.ConvertToDegreesAndMinutesString(this.Longitude));
        }

        public override int GetHashCode()
        {
            // Built from the same five-decimal rounded text that equality compares, so instances
            // that are equal under == get the same hash.
            return this.ToString().GetHashCode();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Example: 45.5 gives true, 45, 30.00000. Example: -12.25 gives false, 12, 15.00000. The
        /// sign is kept separately and degrees are taken from the absolute value.
        /// </summary>
        private static void GetDegreesAndMinutes(double value, out bool isPositive, out int degrees, out decimal minutes)
        {
            // Zero counts as positive, so the equator and the prime meridian are reported as north
            // and east.
            isPositive = value >= 0;
            value = Math.Abs(value);
            degrees = (int)Math.Truncate(value);

            double decMinutes = ((value - Math.Abs(degrees)) * 60);
            minutes = Math.Round((decimal)decMinutes, 5);
        }

        private static string ConvertToDegreesAndMinutesString(double value)
        {
            bool isPositive;
            int degrees;
            decimal minutes;
            GetDegreesAndMinutes(value, out isPositive, out degrees, out minutes);
            // Example: 45.5 becomes "45° 30.00000'" and -12.25 becomes "-12° 15.00000'".
            return string.Format("{0}{1}° {2:F5}'", isPositive ? string.Empty : "-", degrees, minutes);
        }
        
        private double GetSinOfDifference(double longitudeToCompare)
        {
            return Math.Sin((longitudeToCompare - this.Longitude) * Coordinates.RadiansPerDegree);
        }
        #endregion
        #region Operator overloads

        /// <summary>
        /// Compares sign, degrees and rounded minutes for each axis in turn, stopping at the first
        /// mismatch. Values that differ by less than the five-decimal rounding of a minute are
        /// therefore equal.
        /// </summary>
        public static bool operator ==(Coordinates lhs, Coordinates rhs)
        {
            if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
                return true; // Both are null

            if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
            {
                return false; // Only one is null
            }
            
            if (lhs.IsLatitudePositive != rhs.IsLatitudePositive)
                return false;

            if (lhs.DegreesLatitude != rhs.DegreesLatitude)
                return false;

            if (lhs.MinutesLatitude != rhs.MinutesLatitude)
                return false;

            if (lhs.IsLongitudePositive != rhs.IsLongitudePositive)
                return false;

            if (lhs.DegreesLongitude != rhs.DegreesLongitude)
                return false;

            if (lhs.MinutesLongitude != rhs.MinutesLongitude)
                return false;

            return true;
        }

        public static bool operator !=(Coordinates lhs, Coordinates rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            Coordinates coord = obj as Coordinates;
            // The cast yields null for null or non-Coordinates objects. The overloaded != then
            // returns true only for a real instance.
            return coord != null ? this.Equals(coord) : false;
        }
        public bool Equals(Coordinates other)
        {
            return this == other;
        }

        #endregion
    }
}
