namespace Planet.Enums
{
    public static class FriendshipFilterExtensions
    {
        /// <summary>
        /// True when any bit of flag is set in value, not only when all of them are; a zero flag
        /// always gives false. Every user carries Default, so a filter that includes Default lists
        /// everyone, and a filter of Friends | Online lists friends and online users alike.
        /// </summary>
        public static bool HasFlag(this FriendshipFilter value, FriendshipFilter flag)
        {
            return (value & flag) != 0;
        }
    }
}
