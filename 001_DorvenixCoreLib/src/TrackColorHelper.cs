/*
 * Lists the colors a track may be drawn in, as 32-bit color values, and picks one at random.
 */
using System;

namespace Dorvenix.CoreLib
{
    public static class TrackColorHelper
    {
        public enum Color
        {
            /// <summary>
            /// The unchecked cast is needed because these values exceed int.MaxValue once the top
            /// byte is FF.
            /// </summary>
            Blue = unchecked((int) 0xFF0000FF),
            Black = unchecked((int) 0xFF000000),
            Green = unchecked((int) 0xFF00CC33),
            Magenta = unchecked((int) 0xFFFF0099),
            Olive = unchecked((int) 0xFF666600),
            Purple = unchecked((int) 0xFF660066),
            Red = unchecked((int) 0xFFCC0000),
            Turquoise = unchecked((int) 0xFF00CCCC),
            Yellow = unchecked((int) 0xFFCCCC00),
            Orange = unchecked((int) 0xFFFF9900)
        }

        private static readonly Random Random = new Random();

        internal static Color GetRandomColor()
        {
            var enums = (Color[])Enum.GetValues(typeof(Color));
            // Next(n) returns 0 to n - 1, so each of the ten colors is equally likely.
            var enumIndex = Random.Next(enums.Length);
            return enums[enumIndex];
        }
    }
}
