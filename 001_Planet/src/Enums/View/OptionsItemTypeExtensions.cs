namespace Planet.Enums.View
{
    public static class OptionsItemTypeExtensions
    {
        /// <summary>
        /// True when value holds every bit of flag, as Enum.HasFlag tells it, so HasFlag(None) is
        /// always true.
        /// </summary>
        public static bool HasFlag(this OptionsItemType value, OptionsItemType flag)
        {
            return (value & flag) == flag;
        }
    }
}
