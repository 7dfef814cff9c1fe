/*
 * Converts a DateTime to local time according to its Kind, treating Unspecified values as UTC.
 */
using System;

namespace Dorvenix.CoreLib
{
    public static class DateTimeHelper
    {
        public static DateTime ConvertDateTimeToLocal( DateTime datetimeIn )
        {
            // DateTime.MinValue is returned as-is and keeps its original Kind, rather than being
            // converted.
            if(datetimeIn == DateTime.MinValue)
            {
                return datetimeIn;
            }
            
            DateTime result;
            switch( datetimeIn.Kind )
            {
                case DateTimeKind.Local:
                    result = datetimeIn;
                    break;

                case DateTimeKind.Unspecified:
                    // Reuses the ticks under the Utc kind, so an unspecified 12:00 becomes the
                    // local time for 12:00 UTC.
                    result = new DateTime( datetimeIn.Ticks, DateTimeKind.Utc ).ToLocalTime();
                    break;

                case DateTimeKind.Utc:
                    result = datetimeIn.ToLocalTime();
                    break;

                default:
                    throw new InvalidOperationException( "Unhandled DateTimeKind." );
            }

            return result;
        }
    }
}
