/*
 * Holds a non-negative major.minor version pair with value equality and ordering, plus fixed
 * current hardware and firmware versions exposed as static properties. Equality and hashing both
 * go through the "v{major}.{minor}" text, so equal values always share a hash code. Ordering
 * compares the major part first and uses the minor part only to break a tie. CompareTo is built on
 * the == and > operators, and both Equals overloads end in ==.
 */
using System;

namespace Dorvenix.FirmwareLib
{
    public class VersionNo: IComparable<VersionNo>, IEquatable<VersionNo>
    {
        /// <summary>
        /// Negative parts throw ArgumentOutOfRangeException naming the parameter; the major check
        /// runs first, so when both parts are negative only majorVersionNo is reported.
        /// </summary>
        public VersionNo(int majorVersionNo, int minorVersionNo)
        {
            if (majorVersionNo < 0) throw new ArgumentOutOfRangeException("majorVersionNo");
            MajorVersionNo = majorVersionNo;

            if (minorVersionNo < 0) throw new ArgumentOutOfRangeException("minorVersionNo");
            MinorVersionNo = minorVersionNo;
        }

        /// <summary>
        /// The setters are private and only the constructor assigns them, so a value cannot change
        /// after construction.
        /// </summary>
        public int MajorVersionNo { get; private set; }
        public int MinorVersionNo { get; private set; }

        public override int GetHashCode()
        {
            // Just use the ToString hash code to avoid overly complicated hash functions.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            // For example, (1, 4) formats as "v1.4"; because the dot separates two non-negative
            // integers, distinct pairs always give distinct strings, which == and GetHashCode rely
            // on.
            return String.Format("v{0}.{1}", MajorVersionNo, MinorVersionNo);
        }

        public static VersionNo CurrentS10HardwareVersion
        {
            // Each getter builds a new instance, so comparing two results by reference would fail;
            // use == or Equals.
            get { return new VersionNo(1, 4); }
        }

        public static VersionNo CurrentS10FirmwareVersion
        {
            get { return new VersionNo(1, 1); }
        }

        public static VersionNo CurrentSC1HardwareVersion
        {
            get { return new VersionNo(4, 5); }
        }

        public static VersionNo CurrentSC1FirmwareVersion
        {
            get { return new VersionNo(2, 5); }
        }

        public static VersionNo CurrentSpeedPuckHardwareVersion
        {
            get { return new VersionNo(1, 0); }
        }

        public static VersionNo CurrentSpeedPuckFirmwareVersion
        {
            get { return new VersionNo(1, 5); }
        }

        public static VersionNo CurrentProStartHardwareVersion
        {
            get { return new VersionNo(1, 0); }
        }

        public static VersionNo CurrentProStartFirmwareVersion
        {
            get { return new VersionNo(1, 6); }
        }

        public int CompareTo(VersionNo rhs)
        {
            // A null rhs is handled here before == and > run; those operators read rhs's
            // properties directly.
            if (rhs == null)
            {
                // Any version sorts after null.
                return 1;
            }
            else if (this == rhs)
            {
                return 0;
            }
            else if (this > rhs)
            {
                // Example trace: v1.4 against v1.6 is not equal and not greater, so -1 is
                // returned.
                return 1;
            }
            else
            {
                return -1;
            }
        }

        public static bool operator >(VersionNo lhs, VersionNo rhs)
        {
            bool greaterThan = false;
            // A higher major wins regardless of minor, so v2.0 > v1.9 is true.
            if (lhs.MajorVersionNo > rhs.MajorVersionNo)
            {
                greaterThan = true;
            }
            else if (lhs.MajorVersionNo == rhs.MajorVersionNo &&
                     lhs.MinorVersionNo > rhs.MinorVersionNo)
            {
                greaterThan = true;
            }

            return greaterThan;
        }

        public static bool operator <(VersionNo lhs, VersionNo rhs)
        {
            bool lessThan = false;
            if (lhs.MajorVersionNo < rhs.MajorVersionNo)
            {
                lessThan = true;
            }
            else if (lhs.MajorVersionNo == rhs.MajorVersionNo &&
                     lhs.MinorVersionNo < rhs.MinorVersionNo)
            {
                lessThan = true;
            }

            return lessThan;
        }

        public static bool operator >=(VersionNo lhs, VersionNo rhs)
        {
            return (lhs > rhs || lhs == rhs);
        }

        public static bool operator <=(VersionNo lhs, VersionNo rhs)
        {
            return (lhs < rhs || lhs == rhs);
        }

        public static bool operator ==(VersionNo lhs, VersionNo rhs)
        {
            // The casts to object make these null checks compare references instead of calling
            // this operator again recursively.
            if (((object)lhs == null) && ((object)rhs == null)) return true;
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.ToString() == rhs.ToString();
        }

        public static bool operator !=(VersionNo lhs, VersionNo rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            VersionNo vn;

            // A null obj or one of another type fails the as cast and gives false.
            if ((vn = obj as VersionNo) == null) return false;

            return Equals(vn);
        }

        public bool Equals(VersionNo other)
        {
            return this == other;
        }
    }
}
