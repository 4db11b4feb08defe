using System;

namespace Planet.Tools.AdditionalExtensions
{
    /// <summary>
    /// Rounding, clamping and comparison helpers on numbers, written as extension methods.
    /// </summary>
    public static class NumberExtensions
    {
        public static int FloorToInt(this float value)
        {
            return (int)Math.Floor(value);
        }

        public static float Floor(this float value)
        {
            return (float)Math.Floor(value);
        }

        public static float Ceil(this float value)
        {
            return (float)Math.Ceiling(value);
        }

        /// <summary>
        /// True when the values differ by no more than <paramref name="epsilon"/>.
        /// </summary>
        public static bool Approximately(this float value, float other, float epsilon)
        {
            return Math.Abs(value - other) <= epsilon;
        }

        public static int Clamp(this int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp(this float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static long Clamp(this long value, long min, long max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
