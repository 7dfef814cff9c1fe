/*
 * Represents a closed time interval whose start and end share one fixed DateTimeKind, with the
 * start never after the end. Both rules are checked on construction and in each setter. Unbounded
 * periods span DateTime.MinValue to MaxValue for UTC or local use. Conversions return new periods
 * rather than changing this one.
 */
using System;
using System.Globalization;

namespace Dorvenix.CoreLib
{
    public class TimePeriod
    {
        private DateTime _start;
        private DateTime _end;

        /// <summary>
        /// Used only by the All* properties to build a period covering the whole DateTime range in
        /// the given kind.
        /// </summary>
        private TimePeriod(DateTimeKind dateTimeKind)
        {
            DateTimeKind = dateTimeKind;
            _start = new DateTime(DateTime.MinValue.Ticks, dateTimeKind);
            _end = new DateTime(DateTime.MaxValue.Ticks, dateTimeKind);
        }

        public TimePeriod(DateTime start, DateTime end, DateTimeKind dateTimeKind)
        {
            DateTimeKind = dateTimeKind;
            // The order check runs before the kind checks. DateTime comparison ignores Kind, so it
            // compares raw values.
            if(start>end)
            {
                throw new ArgumentOutOfRangeException("start", "Start time cannot be greater than end time.");
            }
            if(start.Kind != dateTimeKind)
            {
                throw new ArgumentException("Start time DateTimeKind does not match the value for this TimePeriod.");
            }
            _start = start;
            if(end.Kind != dateTimeKind)
            {
                throw new ArgumentException("End time DateTimeKind does not match the value for this TimePeriod.");
            }
            _end = end;
        }

        public DateTime Start
        {
            get { return _start; }
            set
            {
                if(value.Kind != DateTimeKind)
                {
                    throw new ArgumentException("Start time DateTimeKind does not match the value for this TimePeriod.");
                }
                // Each setter checks against the other bound, so moving a period later means
                // setting End first. With 10:00 to 11:00, setting Start to 12:00 throws, while
                // setting End to 13:00 and then Start to 12:00 works.
                if(value > _end)
                {
                    throw new ArgumentOutOfRangeException("value", "Start time cannot be greater than end time.");
                }
                _start = value;
            }
        }

        public DateTime End
        {
            get { return _end; }
            set
            {
                if(value.Kind != DateTimeKind)
                {
                    throw new ArgumentException("End time DateTimeKind does not match the value for this TimePeriod.");
                }
                if(value < _start)
                {
                    throw new ArgumentOutOfRangeException("value", "End time cannot be less than start time.");
                }
                _end = value;
            }
        }

        public DateTimeKind DateTimeKind
        {
            get;
        }

        public static TimePeriod AllUtc
        {
            get
            {
                return new TimePeriod(DateTimeKind.Utc);
            }
        }

        public static TimePeriod AllLocal
        {
            get
            {
                return new TimePeriod(DateTimeKind.Local);
            }
        }

        public static TimePeriod[] AllLocals
        {
            get
            {
                // Returns a new one-element array on each read, so callers never share an
                // instance.
                return new[] {new TimePeriod(DateTimeKind.Local)};
            }
        }

        public TimeSpan Duration
        {
            get
            {
                return _end - _start;
            }
        }

        public bool Overlaps(TimePeriod tp)
        {
            // Endpoints are inclusive, so periods that only touch count as overlapping. The
            // DateTimeKind of the two periods is not compared.
            return (tp._start <= _end && tp._end >= _start);
        }

        public bool Includes(DateTime dt)
        {
            // Unlike Overlaps, a kind mismatch throws here; both bounds are inclusive.
            if(dt.Kind != DateTimeKind)
            {
                throw new ArgumentException("Can only compare a DateTime specified with a the same DateTimeKind as the TimePeriod.");
            }
            return (dt >= _start && dt <= _end);
        }

        public TimePeriod ToUniversalTime()
        {
            DateTime startNew = _start.ToUniversalTime();
            DateTime endNew = _end.ToUniversalTime();
            // The new period goes through the checking constructor with the Utc kind.
            return new TimePeriod(startNew, endNew, DateTimeKind.Utc);
        }

        public TimePeriod ToLocalTime()
        {
            DateTime startNew = _start.ToLocalTime();
            DateTime endNew = _end.ToLocalTime();
            return new TimePeriod(startNew, endNew, DateTimeKind.Local);
        }
        public override string ToString()
        {
            // Invariant culture gives the same text on every machine.
            return string.Format("{0} to {1}", _start.ToString(CultureInfo.InvariantCulture), _end.ToString(CultureInfo.InvariantCulture));
        }
    }
}
