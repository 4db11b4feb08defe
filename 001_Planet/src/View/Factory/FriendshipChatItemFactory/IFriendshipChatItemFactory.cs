using Planet.View.Friendship.FriendshipChatItem;

namespace Planet.View.Factory.FriendshipChatItemFactory
{
    /// <summary>
    /// Pooled chat bubbles of the friend chat.
    /// </summary>
    public interface IFriendshipChatItemFactory : IListItemFactory<IFriendshipChatItem>
    {
    }
}
