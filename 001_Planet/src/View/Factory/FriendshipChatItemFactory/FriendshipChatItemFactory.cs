using Ninject;
using Planet.View.Friendship.FriendshipChatItem;

namespace Planet.View.Factory.FriendshipChatItemFactory
{
    /// <summary>
    /// Pooled chat bubbles; the value of each row tells whether the message is the player's own.
    /// </summary>
    internal class FriendshipChatItemFactory : ListItemFactory<IFriendshipChatItem>, IFriendshipChatItemFactory
    {
        public FriendshipChatItemFactory(IKernel kernel) : base(kernel)
        {
        }
    }
}
