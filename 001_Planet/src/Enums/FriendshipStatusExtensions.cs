using Planet.Enums.LangResources;

namespace Planet.Enums
{
    public static class FriendshipStatusExtensions
    {
        /// <summary>
        /// The status as shown to the player, from the "FriendshipStatus" texts under the status
        /// name.
        /// </summary>
        public static string ToLocalizedString(this FriendshipStatus status)
        {
            return LangTable.Get(status.ToString(), "FriendshipStatus");
        }
    }
}
