/*
 * List window model for chat. Initialize takes the message history and a nullable
 * FriendshipStatus, and SelectedUserStatus is also nullable, so callers must handle the no-status
 * case.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.View.Game.Windows.ListWindows;

namespace Planet.Model.View.Friendship
{
    public interface IFriendshipChatListViewModel : IListWindowViewModel
    {
        void Initialize(List<ChatMessage> chatHistory, FriendshipStatus? friendshipStatus);

        FriendshipStatus? SelectedUserStatus { get; }
    }
}
