/*
 * Extension that reports whether an AdsType value shares any bit with a flag, so a multi-bit flag
 * matches when only one of its bits is set.
 */
using Planet.Tools;

namespace Planet.Enums
{
    public static class AdsTypeExtensions
    {
        public static bool HasFlag(this AdsType value, AdsType flag)
        {
            return (value & flag) != 0;
        }        
    }
}
