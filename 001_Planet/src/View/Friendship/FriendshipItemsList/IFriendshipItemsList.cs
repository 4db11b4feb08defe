/*
 * Internal friend list over IFriendshipListItem and its view model. Items can be looked up,
 * selected or flagged with a notification by user id, and the list can be cleared. Clicks are
 * raised with the UserInfo and a FriendshipAction.
 */
using Planet.Model.View.Friendship;
using Planet.Enums;
using Planet.View.FriendshipListItem.Friendship;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using System;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Friendship.FriendshipItemsList
{
    internal interface IFriendshipItemsList : IItemsList<IFriendshipListItem, IFriendshipItemsListViewModel> 
    {
        event Action<UserInfo, FriendshipAction>     Clicked;
        IFriendshipListItem GetItemByUserId(long userId);
        void SelectUser(long userId);
        void ShowUserNotification(long userId);
        void Clear();
    }
}
