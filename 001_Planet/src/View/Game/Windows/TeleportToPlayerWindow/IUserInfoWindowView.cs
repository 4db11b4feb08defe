/*
 * Declares the user info window as both a dialog window view and a message window view, set from a
 * name, a friendship status and label text, with or without a skin.
 */
using Planet.Enums;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;
using Planet.View.Game.Windows;
using Planet.Tools;

namespace Planet.View.Game.Windows.TeleportToPlayerWindow
{
    public interface IUserInfoWindowView : IDialogWindowView, IMessageWindowView
	{
        void SetParameters(string playerName, FriendshipStatus friendshipStatus, string labelText);
        void SetParameters(string name, Couple<Texture2D, Vector2> skin, FriendshipStatus friendshipStatus, string labelText);
        void UpdateFriendshipStatus(FriendshipStatus friendshipStatus);
    }
}
