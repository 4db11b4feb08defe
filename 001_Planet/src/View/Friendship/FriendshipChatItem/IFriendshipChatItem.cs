/*
 * Chat list item that adds an integer Offset and Width to IListItem.
 */
using Planet.View.Game.Shared.ListItem;

namespace Planet.View.Friendship.FriendshipChatItem
{
    public interface IFriendshipChatItem : IListItem
    {
        int Offset { get; }
        int Width { get; }
    }
}
