using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Windows.TeleportToPlayerWindow
{
    /// <summary>
    /// Another player's name, skin and friendship status. The positive button teleports to him
    /// (for a pending request it denies it), the neutral one asks for friendship or approves a
    /// pending request, and is hidden for a friend.
    /// </summary>
    public class UserInfoWindowView : DialogWindowView, IUserInfoWindowView
    {
        [Specify("NeutralButton")] private UIButtonAdv _neutralButton;
        [Specify("Skin")] private UITexture _skin;

        public UserInfoWindowView([Resource("Prefabs/View/Game/Windows/UserInfoWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            IUIRootInheritor inheritor) : base(obj, inheritor)
        {
            _neutralButton.Clicked += () => OnClosed(WindowButtonType.Neutral);
        }

        public void SetParameters(string playerName, FriendshipStatus friendshipStatus, string labelText)
        {
            _skin.enabled = false;
            SetParameters(playerName, labelText, null, LangResources.Windows.Cancel);
            UpdateFriendshipStatus(friendshipStatus);
        }

        public void SetParameters(string name, Couple<Texture2D, Vector2> skin, FriendshipStatus friendshipStatus, string labelText)
        {
            SetParameters(name, friendshipStatus, labelText);
            // The skin pack's texture; the offset of the skin in it is left to the prefab's
            // texture rectangle.
            _skin.enabled = skin != null && skin.First != null;
            _skin.mainTexture = _skin.enabled ? skin.First : null;
        }

        public void UpdateFriendshipStatus(FriendshipStatus friendshipStatus)
        {
            var pending = friendshipStatus == FriendshipStatus.Pending;
            PositiveButton.Text = pending ? LangResources.Friendship.Deny : LangResources.Friendship.Teleport;
            _neutralButton.Enabled = friendshipStatus != FriendshipStatus.Approved;
            _neutralButton.Text = pending ? LangResources.Friendship.Approve : LangResources.Friendship.AddFriend;
        }
    }
}
