/*
 * Friend list entry built on IIconListItem. It has a settable online flag, selection, a
 * notification and action buttons that can be disabled. Clicked reports the item with a
 * FriendshipAction, and ActionPerformed is read-only.
 */
using System;
using Planet.Enums;
using Planet.View.Game.Shared.ListItem.IconListItem;

namespace Planet.View.FriendshipListItem.Friendship
{
    internal interface IFriendshipListItem : IIconListItem 
    {
        event Action<IFriendshipListItem, FriendshipAction> Clicked;

        bool            IsOnline    { get; set; }
        bool ActionPerformed { get; }

        void            DisableActionButtons();
        void            Select(bool state);
        void ShowNotification();
    }
}
