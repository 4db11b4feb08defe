/*
 * Lays out the HUD's top button bar (chat, toggle-chat drop-down, teleport, store, menu), whose
 * active set comes from the subclass's AllReadyFlags. Buttons outside that set are disabled; for
 * each one inside it, the background's NGUI onChange handler sets its flag in _readyFlags,
 * detaches itself and calls OnReady. Once every flag is present, OnReady either applies an offset
 * requested earlier or builds DeadAreas from the button rects and raises Ready. SetOffset clears
 * the flags, re-anchors the chat and menu buttons and re-arms the handlers, so the whole readiness
 * pass runs again. Parental control swaps the chat icon, disables the toggle button and moves
 * teleport into its slot.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    using Planet.Enums.View;
    using Planet.Tools;
    using Planet.Tools.Extensions;
    using Planet.Tools.NGUIExtensions;
    using Planet.View.Shared.DropDown;
    using Planet.View.Shared.DropDown.DropDownItem;
    using Planet.View.UIRootInheritor;
    using System;
    using System.Collections.Generic;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public abstract class TopButtonsView : View, ITopButtonsView
    {
        [Specify("ToggleChatButton/Items/Background")]
        private UISprite _backgroundItems;

        [Specify("ChatButton")]
        private UIButtonAdv _chatButton;

        [Specify("ChatButton/Frame")]
        private UISprite _chatButtonFrame;

        [Specify("ToggleChatButton", CreateIfMissing = true)]
        private DropDown<ChatButtonType> _dropDown;

        [Specify("PlayerTeleport")]
        private UIButtonAdv _teleportButton;

        [Specify("PlayerTeleport/Frame")]
        private UISprite _teleportButtonFrame;

        [Specify("ToggleChatButton")]
        private UIButtonAdv _toggleChatButton;

        [Specify("ToggleChatButton/Frame")]
        private UISprite _toggleChatButtonFrame;

        [Specify("ToggleChatButton/Notification")]
        private UISprite _toggleChatButtonNotification;

        [Specify("ToggleChatButton/Icon")]
        private Transform _toggleChatButtonIconTransform;

        [Specify("MenuButton")]
        private UIButtonAdv _menuButton;

        [Specify("MenuButton/Frame")]
        private UISprite _menuButtonFrame;

        [Specify("StoreButton")]
        private UIButtonAdv _storeButton;

        [Specify("StoreButton/Frame")]
        private UISprite _storeButtonFrame;

        [Specify("HelpButton")]
        private UIButtonAdv _helpButton;

        [Specify("HelpButton/Frame")]
        private UISprite _helpButtonFrame;


        [Specify("StoreStandButton")]
        private UIButtonAdv _storeStandButton;

        [Specify("StoreStandButton/Frame")]
        private UISprite _storeStandButtonFrame;

        [Specify("StoreStandButton/Icon")]
        private UISprite _storeStandButtonIcon;

        /// <summary>
        /// Read at the end of the constructor; SetOffset positions chat from these, so repeated
        /// offsets don't accumulate.
        /// </summary>
        private readonly AnchorAbsolute _originalChatButtonAnchors;

        private readonly AnchorAbsolute _originalMenuButtonAnchors;

        /// <summary>
        /// Teleport's starting anchors, restored when parental control is switched off.
        /// </summary>
        private readonly AnchorAbsolute _originalTeleportButtonAnchors;

        private readonly AnchorAbsolute _originalHelpButtonAnchors;

        /// <summary>
        /// Offset requested before all buttons were ready; OnReady applies it and then resets it to
        /// 0.
        /// </summary>
        private int _offset;

        /// <summary>
        /// While set, the friendship notification is suppressed and ToggleChat clicks are ignored.
        /// </summary>
        private bool _parentalControlEnabled;

        /// <summary>
        /// Buttons whose backgrounds have reported a layout change since the last reset; compared
        /// with AllReadyFlags.
        /// </summary>
        private ReadyFlags _readyFlags;

        protected TopButtonsView(TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _dropDown.Clicked += DropDownOnClicked;
            _dropDown.DropDownStateChanged += DropDownOnDropDownStateChanged;
            DropDownTransform = _dropDown.ItemsTransform;

            _chatButton.Background.SetAnchor(uiRootInheritor.Transform);
            // The drop-down item background's left and right anchors follow the UI root, like the
            // chat background.
            _dropDown.ItemsBackground.rightAnchor.target = _dropDown.ItemsBackground.leftAnchor.target = uiRootInheritor.Transform;
            // Always subscribed: if Chat is not in AllReadyFlags, the handler disables the chat
            // button instead of marking it ready.
            _chatButton.Background.onChange += ChatButtonBackgroundOnChange;

            // AllReadyFlags is read here, inside the base constructor, before any subclass
            // constructor body has run.
            if (HasFlag(ReadyFlags.Chat))
            {
                _chatButton.Clicked += () => OnButtonClick(TopButtonsButtonType.Chat);
            }

            if (HasFlag(ReadyFlags.Toggle))
            {
                _toggleChatButton.Background.onChange += ToggleChatButtonBackgroundOnChange;
                _toggleChatButton.Clicked += () => OnButtonClick(TopButtonsButtonType.ToggleChat);
            }
            else
            {
                _toggleChatButton.Enabled = false;
            }

            if (HasFlag(ReadyFlags.Teleport))
            {
                _teleportButton.Background.onChange += TeleportButtonBackgroundOnChange;
                _teleportButton.Clicked += () => OnButtonClick(TopButtonsButtonType.PlayersList);
            }
            else
            {
                _teleportButton.Enabled = false;
            }

            // Help and store-stand buttons are disabled whatever the flags.
            _helpButton.Enabled = false;
            _storeStandButton.Enabled = false;

            if (HasFlag(ReadyFlags.Store))
            {
                _storeButton.Background.onChange += StoreButtonBackgroundOnChange;
                _storeButton.Clicked += () => OnButtonClick(TopButtonsButtonType.Store);
            }
            else
            {
                _storeButton.Enabled = false;
            }

            _menuButton.Background.SetAnchor(uiRootInheritor.Transform);
            // Menu is always subscribed too; its handler disables the button when Menu is not in
            // the flags.
            _menuButton.Background.onChange += MenuButtonBackgroundOnChange;

            if (HasFlag(ReadyFlags.Menu))
            {
                _menuButton.Clicked += () => OnButtonClick(TopButtonsButtonType.Menu);
            }

            // Without a store the store button remains, showing the Gear icon.
            if (!PlatformDependentConstants.StoreEnabled)
            {
                _storeButton.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "Gear";
            }

            // Captured after chat and menu have been anchored to the UI root.
            _originalMenuButtonAnchors = _menuButton.Background.GetAnchorsAbsolute();
            _originalChatButtonAnchors = _chatButton.Background.GetAnchorsAbsolute();
            _originalTeleportButtonAnchors = _teleportButton.Background.GetAnchorsAbsolute();
        }

        public event Action<TopButtonsButtonType> ButtonClick;

        public event Action<ChatButtonType> DropDownItemClicked;

        public event Action<bool> DropDownStateChange;

        public event Action Ready;

        public void SetToggleChatButtonIconZRotation(float z)
        {
            // z is written straight into the quaternion's z component, not applied as an Euler
            // angle; x, y and w keep their current values.
            _toggleChatButtonIconTransform.rotation = new Quaternion(_toggleChatButtonIconTransform.rotation.x,
                _toggleChatButtonIconTransform.rotation.y, z, _toggleChatButtonIconTransform.rotation.w);
        }

        public void ShowFriendshipNotification(bool state)
        {
            // Under parental control no notification is shown at all.
            if (_parentalControlEnabled)
            {
                return;
            }
            _toggleChatButtonNotification.enabled = state;

            var friendshipItem = (IChatButtonTypeDropDownItem)_dropDown.GetItemByModel(ChatButtonType.Friendship);
            // If the drop-down has no Friendship item, the error is logged after the button's own
            // notification dot has already been set.
            if (friendshipItem == null)
            {
                SLogger.LogError(SLogger.LogComponents.Friendship, "Can't get friendship drop down list item");
                return;
            }
            friendshipItem.ShowNotification(state);
        }

        public UISprite ChatButtonsBackground
        {
            get
            {
                return _chatButton.Background;
            }
        }

        public List<Rect> DeadAreas { get; private set; }

        public ITransform DropDownTransform { get; private set; }

        public Transform MenuButtonsBackground
        {
            get
            {
                return _menuButton.Background.cachedTransform;
            }
        }

        public Transform StoreButtonsBackground
        {
            get
            {
                return _storeButton.Background.cachedTransform;
            }
        }

        public Transform HelpButtonsBackground
        {
            get
            {
                return _helpButton.Background.cachedTransform;
            }
        }

        public Transform ToggleChatButtonsWidgetTransform
        {
            get
            {
                return _toggleChatButton.transform;
            }
        }

        public void SetDropDownListItems(List<IDropDownItem<ChatButtonType>> list)
        {
            _dropDown.Initialize(list, UIPopupList.Position.Below);
        }

        public void SetOffset(int offset)
        {
            // Before all buttons are ready the value is only stored; OnReady calls back here once
            // they are, so only the latest value is applied.
            if (_readyFlags != AllReadyFlags)
            {
                _offset = offset;
                return;
            }

            SLogger.Log(SLogger.LogComponents.GUI, string.Format("Set offset: {0} | {1} | {2} | {3}", offset, _readyFlags == AllReadyFlags, _readyFlags, _originalChatButtonAnchors));

            // Resetting the flags and DeadAreas makes the bar not ready again: drop-down state
            // changes are ignored and OnReady waits until every button reports anew.
            _readyFlags = ReadyFlags.None;
            DeadAreas = null;

            // Converts screen pixels to local units: 30 at root scale 0.75 becomes 40, and at 0.7
            // it is 42.86 rounded up to 43.
            offset = MathU.CeilToInt(offset / Obj.Transform.LocalScale.x);

            // Top and bottom drop by the offset relative to the constructor's anchors, so each
            // call replaces the previous shift.
            _chatButton.Background.SetUnifiedAnchor(_originalChatButtonAnchors.Target, _originalChatButtonAnchors.LeftAbsolute,
                _originalChatButtonAnchors.RightAbsolute, _originalChatButtonAnchors.BottomAbsolute - offset,
                _originalChatButtonAnchors.TopAbsolute - offset);
            _menuButton.Background.SetUnifiedAnchor(_originalMenuButtonAnchors.Target, _originalMenuButtonAnchors.LeftAbsolute,
                _originalMenuButtonAnchors.RightAbsolute, _originalMenuButtonAnchors.BottomAbsolute - offset,
                _originalMenuButtonAnchors.TopAbsolute - offset);

            // On the chat background's next change its flag is set, then toggle and teleport
            // anchors are refreshed and their ready handlers re-attached so they report from the
            // new place; when Chat is in the flags, ChatButtonBackgroundOnChange clears onChange,
            // so this runs once.
            _chatButton.Background.onChange += () =>
            {
                ChatButtonBackgroundOnChange();
                _toggleChatButton.Background.ResetAndUpdateAnchors();
                _teleportButton.Background.ResetAndUpdateAnchors();
                if (HasFlag(ReadyFlags.Toggle))
                {
                    _toggleChatButton.Background.onChange += ToggleChatButtonBackgroundOnChange;
                }
                if (HasFlag(ReadyFlags.Teleport))
                {
                    _teleportButton.Background.onChange += TeleportButtonBackgroundOnChange;
                }
            };
            // Same for the menu button, refreshing and re-arming the store button.
            _menuButton.Background.onChange += () =>
            {
                MenuButtonBackgroundOnChange();
                _storeButton.Background.ResetAndUpdateAnchors();
                if (HasFlag(ReadyFlags.Store))
                {
                    _storeButton.Background.onChange += StoreButtonBackgroundOnChange;
                }
            };
        }
        
        public void SetParentalControl(bool enable)
        {
            // Only bars with a chat button support parental control.
            if (!HasFlag(ReadyFlags.Chat))
            {
                return;
            }
            _parentalControlEnabled = enable;
            // The icon shows FriendshipWhite under parental control and Chat otherwise.
            _chatButton.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = _parentalControlEnabled ? "FriendshipWhite" : "Chat";

            _toggleChatButton.Enabled = !_parentalControlEnabled;

            // Teleport takes the toggle button's current anchors while that button is disabled,
            // and returns to its constructor anchors when parental control is off.
            _teleportButton.Background.SetUnifiedAnchor(_parentalControlEnabled ? _toggleChatButton.Background.GetAnchorsAbsolute() : _originalTeleportButtonAnchors);
        }

        public void UpdateHudColors(Color color)
        {
            _chatButtonFrame.color = color;
            _teleportButtonFrame.color = color;
            _toggleChatButtonFrame.color = color;
            _menuButtonFrame.color = color;
            _storeButtonFrame.color = color;
        }

        public override void Show()
        {
            base.Show();
            _dropDown.Close();
        }

        protected void DropDownOnDropDownStateChanged(bool state)
        {
            // DeadAreas exists only while every button is ready.
            if (_readyFlags != AllReadyFlags)
            {
                return;
            }

            // The last entry is the placeholder OnReady appends after the toggle button rect; it
            // holds the item background rect while open and an empty rect while closed.
            DeadAreas[DeadAreas.Count - 1] = state ? _backgroundItems.GetWidgetRect(Obj.Transform.LocalScale.x) : new Rect();
            OnDropDownStateChanged(state);
        }

        private void ChatButtonBackgroundOnChange()
        {
            // When Chat is in the flags this marks it ready and clears onChange so it fires once;
            // otherwise the chat button is disabled.
            if (HasFlag(ReadyFlags.Chat))
            {
                _readyFlags |= ReadyFlags.Chat;
                _chatButton.Background.onChange = null;
                OnReady();
            }
            else
            {
                _chatButton.Enabled = false;
            }
        }

        private bool HasFlag(ReadyFlags flag)
        {
            // True when any bit of flag is in the subclass's set.
            return (AllReadyFlags & flag) != 0;
        }

        private void MenuButtonBackgroundOnChange()
        {
            if (HasFlag(ReadyFlags.Menu))
            {
                _readyFlags |= ReadyFlags.Menu;
                _menuButton.Background.onChange = null;
                OnReady();
            }
            else
            {
                _menuButton.Enabled = false;
            }
        }

        private void HelpButtonBackgroundOnChange()
        {
            if (HasFlag(ReadyFlags.Help))
            {
                _readyFlags |= ReadyFlags.Help;
                _helpButton.Background.onChange = null;
                OnReady();
            }
            else
            {
                _helpButton.Enabled = false;
            }
        }

        private void OnDropDownStateChanged(bool state)
        {
            if (DropDownStateChange != null)
            {
                DropDownStateChange(state);
            }
        }

        private void OnReady()
        {
            // Every background handler calls this; only the call that completes the set continues.
            if (AllReadyFlags != _readyFlags)
            {
                return;
            }

            // A stored offset goes first; SetOffset resets the flags, so Ready fires only after
            // the moved buttons report again and this runs with _offset at 0.
            if (_offset != 0)
            {
                SetOffset(_offset);
                _offset = 0;
                return;
            }

            var worldScale = Obj.Transform.LocalScale.x;
            // Rects are added in a fixed order (chat, teleport, store, menu, toggle, then an empty
            // placeholder for the open list); all five flags give six entries, Menu alone gives
            // one.
            DeadAreas = new List<Rect>();
            if (HasFlag(ReadyFlags.Chat))
            {
                DeadAreas.Add(_chatButton.Background.GetWidgetRect(worldScale));
            }
            if (HasFlag(ReadyFlags.Teleport))
            {
                DeadAreas.Add(_teleportButton.Background.GetWidgetRect(worldScale));
            }
            if (HasFlag(ReadyFlags.Store))
            {
                DeadAreas.Add(_storeButton.Background.GetWidgetRect(worldScale));
            }
            if (HasFlag(ReadyFlags.Menu))
            {
                DeadAreas.Add(_menuButton.Background.GetWidgetRect(worldScale));
            }
            if (HasFlag(ReadyFlags.Toggle))
            {
                DeadAreas.Add(_toggleChatButton.Background.GetWidgetRect(worldScale));
                DeadAreas.Add(new Rect());
            }

            if (Ready != null)
            {
                Ready();
            }
        }

        /// <summary>
        /// Store, teleport and toggle handlers are attached only when their flag is present, so
        /// they mark ready without checking.
        /// </summary>
        private void StoreButtonBackgroundOnChange()
        {
            _readyFlags |= ReadyFlags.Store;
            _storeButton.Background.onChange = null;
            OnReady();
        }

        private void StoreStandButtonBackgroundOnChange()
        {
            _readyFlags |= ReadyFlags.StoreStand;
            _storeStandButton.Background.onChange = null;
            OnReady();
        }

        private void TeleportButtonBackgroundOnChange()
        {
            _readyFlags |= ReadyFlags.Teleport;
            _teleportButton.Background.onChange = null;
            OnReady();
        }

        private void ToggleChatButtonBackgroundOnChange()
        {
            _readyFlags |= ReadyFlags.Toggle;
            _toggleChatButton.Background.onChange = null;
            OnReady();
        }

        protected virtual void OnButtonClick(TopButtonsButtonType buttonType)
        {
            // ToggleChat clicks are dropped under parental control; other buttons still raise
            // ButtonClick.
            if (buttonType == TopButtonsButtonType.ToggleChat)
            {
                if (_parentalControlEnabled)
                {
                    return;
                }
            }
            if (ButtonClick != null)
            {
                ButtonClick(buttonType);
            }
        }

        private void DropDownOnClicked(ChatButtonType buttonType)
        {
            // The list closes before DropDownItemClicked is raised.
            _dropDown.Close();
            if (DropDownItemClicked != null)
            {
                DropDownItemClicked(buttonType);
            }
        }

        /// <summary>
        /// One bit per button whose background must report a layout change before the bar is ready.
        /// </summary>
        [Flags]
        protected enum ReadyFlags
        {
            None = 0,
            Chat = 1 << 0,
            Toggle = 1 << 1,
            Teleport = 1 << 2,
            Store = 1 << 3,
            Menu = 1 << 4,
            StoreStand = 1 << 5,
            Help = 1 << 6,
        }

        /// <summary>
        /// The buttons a subclass uses: decides which are wired or disabled, which flags OnReady
        /// waits for and which rects go into DeadAreas.
        /// </summary>
        protected abstract ReadyFlags AllReadyFlags { get; }
    }
}
