namespace Planet.Tools.Extensions
{
    public static class NumberExtensions
    {
        /// <summary>
        /// value kept within min..max, both ends included.
        /// </summary>
        public static int Clamp(this int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
