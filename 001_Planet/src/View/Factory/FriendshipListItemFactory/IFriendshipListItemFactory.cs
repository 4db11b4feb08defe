using Planet.View.FriendshipListItem.Friendship;

namespace Planet.View.Factory.FriendshipListItemFactory
{
    /// <summary>
    /// Pooled rows of the friends list.
    /// </summary>
    internal interface IFriendshipListItemFactory : IListItemFactory<IFriendshipListItem>
    {
    }
}
