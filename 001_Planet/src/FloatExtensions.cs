using System;

namespace Planet
{
    /// <summary>
    /// Rounding of floats to whole numbers, written as extension methods.
    /// </summary>
    public static class FloatExtensions
    {
        /// <summary>
        /// Rounds to the nearest whole number; halves go to the even one, as the engine's rounding does.
        /// </summary>
        public static int RoundToInt(this float value)
        {
            return (int)Math.Round(value);
        }

        public static int CeilToInt(this float value)
        {
            return (int)Math.Ceiling(value);
        }
    }
}
