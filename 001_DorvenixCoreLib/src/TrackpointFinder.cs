/*
 * Locates a time among the timestamps of a sorted trackpoint list. It reports an exact hit, the
 * two neighbours the time falls between, or that the time lies outside the range.
 */
using System;
using System.Collections.Generic;

namespace Dorvenix.CoreLib
{
    public class TrackpointFinder
    {
        public enum MatchType
        {
            OutOfBounds,
            ExactMatch,
            InBetween,
        }

        private readonly DateTime[] _keyArray;

        public TrackpointFinder(SortedList<DateTime, Trackpoint> trackpointsList)
        {
            _keyArray = new DateTime[trackpointsList.Count];
            // SortedList keys are already in ascending order, which BinarySearch needs. The copy
            // is a snapshot, so later changes to the list are not seen.
            trackpointsList.Keys.CopyTo(_keyArray, 0);
        }

        public MatchType FindMatch(DateTime value, out int firstIndex, out int secondIndex)
        {
            MatchType resultType;
            var indexOfExactMatch = Array.BinarySearch(_keyArray, value);
            if (indexOfExactMatch >= 0)
            {
                resultType = MatchType.ExactMatch;
                firstIndex = indexOfExactMatch;
                secondIndex = -1;
            }
            else
            {
                // The complement of a negative result is the insertion index. With keys 10:00,
                // 10:05 and 10:10, searching for 10:07 gives 2, so indexes 1 and 2 are returned.
                // An index of 0 or of the array length means OutOfBounds, and so does any search
                // of an empty list.
                var nextIndex = ~indexOfExactMatch;
                if (nextIndex > 0 && nextIndex < _keyArray.Length)
                {
                    resultType = MatchType.InBetween;
                    firstIndex = nextIndex - 1;
                    secondIndex = nextIndex;
                }
                else
                {
                    resultType = MatchType.OutOfBounds;
                    firstIndex = -1;
                    secondIndex = -1;
                }
            }
            return resultType;
        }
    }
}
