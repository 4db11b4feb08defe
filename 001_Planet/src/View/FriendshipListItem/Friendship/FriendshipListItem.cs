/*
 * Shows one row of the friendship users list: an IconListItem extended with an online dot, a
 * status sprite, a notification mark and three action buttons. Which buttons are available depends
 * on the user's FriendshipStatus. Button clicks are translated into FriendshipAction values and
 * raised through Clicked together with the item; a click on the row itself raises Select. Whenever
 * button or sprite visibility changes, SetAnchors lays the label and icon out again against the
 * widgets still visible, starting from anchors captured at construction. Items are pooled:
 * Initialize resets each reuse and OnPutToPool drops subscribers.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.View.Friendship;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Shared.ListItem.IconListItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.FriendshipListItem.Friendship
{
    internal class FriendshipListItem : IconListItem, IFriendshipListItem
    {
        [Specify("ApproveFriendship")]
        private UIButtonAdv _approveFriendship;
        [Specify("CancelFriendship")]
        private UIButtonAdv _cancelFriendship;
        [Specify("Notification")]
        private UISprite _notification;
        [Specify("OnlineStatus")]
        private UISprite _onlineStatus;
        [Specify("Status")]
        private UISprite _status;
        [Specify("Teleport")]
        private UIButtonAdv _teleport;

        /// <summary>
        /// Tint of the status sprite for approved friends; _pendingColor is used for every other
        /// status.
        /// </summary>
        private readonly Color _buddyColor = new Color(0.298f, 0.604f, 0.9686f);
        private readonly AnchorAdvanced _iconDefaultAnchors;
        private readonly AnchorAdvanced _labelDefaultAnchors;
        private readonly Color _pendingColor = Color.yellow;

        public FriendshipListItem([Resource("Prefabs/View/Friendship/FriendshipListItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont) : base(obj,
            unityFont, nguiFont)
        {
            _cancelFriendship.Clicked += CancelFriendshipOnClicked;
            _teleport.Clicked += TeleportFriendshipOnClicked;
            _approveFriendship.Clicked += ApproveFriendshipOnClicked;

            // The prefab's anchors are captured once, before any SetAnchors call, so each layout
            // starts from the original rather than from the last adjusted one.
            _labelDefaultAnchors = Label.GetAnchorsAdvanced();
            _iconDefaultAnchors = Icon.GetAnchorsAdvanced();
        }

        public event Action<IFriendshipListItem, FriendshipAction> Clicked;
        public bool ActionPerformed { get; private set; }

        public bool IsOnline
        {
            // Online state lives only in the sprite colour: the getter reads green as online and
            // any other colour as offline.
            get { return _onlineStatus.color == Color.green; }
            set { _onlineStatus.color = value ? Color.green : Color.gray; }
        }

        public void DisableActionButtons()
        {
            // ActionPerformed latches the row: Select then stops touching the buttons. Initialize
            // and DisableAllButtons clear it.
            ActionPerformed = true;
            _cancelFriendship.Enabled = false;
            _teleport.Enabled = false;
            _approveFriendship.Enabled = false;
        }

        public void Select(bool state)
        {
            // Re-selecting the same state does nothing, so buttons are not re-enabled and the
            // layout is not recomputed.
            if (Button.IsSelected == state) return;

            Button.SetSelectedState(state);
            if (ActionPerformed)
                return;

            DisableAllButtons();

            if (state)
            {
                // Approved enables cancel and teleport, Pending enables cancel and approve, and
                // None enables approve only, which sends a request. Any other status throws. A
                // deselected row keeps all three buttons off.
                switch (GetValue<UserInfo>().Status)
                {
                    case FriendshipStatus.Approved:
                        _cancelFriendship.Enabled = true;
                        _teleport.Enabled = true;
                        break;
                    case FriendshipStatus.Pending:
                        _cancelFriendship.Enabled = true;
                        _approveFriendship.Enabled = true;
                        break;
                    case FriendshipStatus.None:
                        _approveFriendship.Enabled = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            SetAnchors();
        }

        public void ShowNotification()
        {
            _notification.enabled = true;
        }

        public override void Initialize(ITransform parent, string name, string text, object value, FontType fontType,
            UIScrollView uiScrollView, int itemsWidth = Int32.MinValue)
        {
            ActionPerformed = false;

            base.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);
            // Select(false) returns early if the row is already deselected, so the explicit
            // DisableAllButtons call is what guarantees every button is off for a reused item.
            Select(false);
            DisableAllButtons();

            var info = value as UserInfo;
            if (info == null)
            {
                SLogger.LogError(SLogger.LogComponents.Friendship, "value as FriendInfo == null");
                return;
            }

            // A null online flag counts as offline. The online dot appears only for approved
            // friends. The status sprite is hidden for None, shows "Buddy" for approved friends
            // and "QuestionMark" for pending ones.
            IsOnline = info.IsOnline.GetValueOrDefault();
            _onlineStatus.enabled = info.Status == FriendshipStatus.Approved;
            _status.spriteName = info.Status == FriendshipStatus.Approved ? "Buddy" : "QuestionMark";
            _status.color = info.Status == FriendshipStatus.Approved ? _buddyColor : _pendingColor;
            _status.enabled = info.Status != FriendshipStatus.None;
            SetAnchors();
        }

        public override void OnPutToPool()
        {
            base.OnPutToPool();

            // Dropping subscribers stops a pooled row, reused for another user, from calling the
            // previous list's handlers.
            Clicked = null;
        }

        private void ApproveFriendshipOnClicked()
        {
            FriendshipAction action;
            // Approve means accepting an incoming request when Pending and sending one when None.
            // Approved throws, but Select never enables this button for it.
            switch (GetValue<UserInfo>().Status)
            {
                case FriendshipStatus.Pending:
                    action = FriendshipAction.ApproveFriendship;
                    break;
                case FriendshipStatus.None:
                    action = FriendshipAction.FriendshipRequest;
                    SetAnchors();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            OnClicked(this, action);
        }

        private void CancelFriendshipOnClicked()
        {
            FriendshipAction action;
            // Cancel removes an approved friend or denies a pending request. Status None throws,
            // and Select never enables cancel for it.
            switch (GetValue<UserInfo>().Status)
            {
                case FriendshipStatus.Approved:
                    action = FriendshipAction.CancelFriendship;
                    break;
                case FriendshipStatus.Pending:
                    action = FriendshipAction.DenyFriendship;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            OnClicked(this, action);
        }

        private void TeleportFriendshipOnClicked()
        {
            if (GetValue<UserInfo>().Status == FriendshipStatus.Approved)
            {
                OnClicked(this, FriendshipAction.Teleport);
            }
            else
            {
                SLogger.LogError(SLogger.LogComponents.Friendship, "Can't teleport to a non-friend");
            }
        }

        protected override void OnClicked(IListItem item)
        {
            OnClicked(this, FriendshipAction.Select);
        }

        private void DisableAllButtons()
        {
            ActionPerformed = false;
            _cancelFriendship.Enabled = false;
            _teleport.Enabled = false;
            _approveFriendship.Enabled = false;
            // Also hides the notification mark and clears the ActionPerformed latch.
            _notification.enabled = false;
        }

        private void OnClicked(IFriendshipListItem userInfo, FriendshipAction action)
        {
            if (Clicked != null)
                Clicked(userInfo, action);
        }

        /// <summary>
        /// Label: with cancel shown, the default anchors stay. With cancel hidden and approve
        /// shown, the right edge goes to the approve button at relative 0. With both hidden, it
        /// goes to the background at relative 1. Icon: with the status sprite hidden and the dot
        /// hidden too, both edges go to the background at relative 0. With only the dot shown, the
        /// left edge moves to the dot.
        /// </summary>
        private void SetAnchors()
        {
            var newAnchors = new AnchorAdvanced(_labelDefaultAnchors);
            if (!_cancelFriendship.Enabled)
            {
                if (_approveFriendship.Enabled)
                {
                    newAnchors.Right = _approveFriendship.transform;
                    newAnchors.RightRelative = 0;
                }
                else
                {
                    newAnchors.Right = Background.cachedTransform;
                    newAnchors.RightRelative = 1;
                }
            }
            Label.SetAnchorAdvanced(newAnchors);
            newAnchors = new AnchorAdvanced(_iconDefaultAnchors);
            if (!_status.enabled)
            {
                if (!_onlineStatus.enabled)
                {
                    newAnchors.Left = newAnchors.Right = Background.cachedTransform;
                    newAnchors.LeftRelative = newAnchors.RightRelative = 0;
                }
                else
                {
                    newAnchors.Left = _onlineStatus.cachedTransform;
                }
            }
            Icon.SetAnchorAdvanced(newAnchors);
            // Runs the label's anchoring again once both label and icon anchors are in place.
            Label.UpdateAnchors();
        }
    }
}
