/*
 * Chat list bound to IFriendshipChatListViewModel. Initialize takes the model, resets position by
 * default and leaves chat disabled unless asked. AddLastChatMessage and DisableInstructions act on
 * the list, and instruction clicks are raised with a bool.
 */
using System;
using Uniject;
using Uniject.Interface;
using Planet.Model.View.Friendship;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Planet.View.Friendship.FriendshipChatItem;

namespace Planet.View.Friendship.FriendshipChatItemsList
{
    public interface IFriendshipChatItemsList : IItemsList<IFriendshipChatItem, IFriendshipChatListViewModel>
    {
        event Action<bool> InstructionButtonClicked;

        void AddLastChatMessage();
        void DisableInstructions();
        void Initialize(IFriendshipChatListViewModel viewModel, bool resetPosition = true, bool chatEnabled = false);
    }
}
