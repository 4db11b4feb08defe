/*
 * Runs the friendship window: it binds prefab widgets through Specify paths and turns user input
 * into events for a listener (filter, search, message, user click, chat instruction). In the other
 * direction, it applies commands to the users list and the chat list. The three filter buttons act
 * as mutually exclusive toggles, and the _filters map translates them to FriendshipFilter values.
 * A message is submitted either from the input's own submit or as soon as a newline appears in the
 * text. Close clears the search text and every filter selection before the base class closes the
 * window.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Model.View.Friendship;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.FriendshipListItem.Friendship;
using Planet.View.Friendship.FriendshipChatItemsList;
using Planet.View.Friendship.FriendshipItemsList;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Resources = Planet.Enums.LangResources;

namespace Planet.View.Friendship
{
    internal class FriendshipView : OffsettableView, IFriendshipView
    {
        [Specify("BackgroundInner/BackButton")]
        private UIButtonAdv _backButton;

        [Specify] private UISprite _background;

        [Specify("BackgroundInner/Chat/List")]
        private IFriendshipChatItemsList _chatList;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/Players/Filters/Friends")]
        private UIButtonAdv _friendsFilterButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/Chat/Input")]
        private UIInputAdvanced _messageInput;

        [Specify("BackgroundInner/Players/Filters/Online")]
        private UIButtonAdv _onlineFilterButton;

        [Specify("BackgroundInner/Players/Filters/Pending")]
        private UIButtonAdv _pendingFilterButton;

        [Specify("BackgroundInner/Players/SearchInput")]
        private UIInputAdvanced _searchInput;

        [Specify("BackgroundInner/Players/List")]
        private IFriendshipItemsList _usersList;

        /// <summary>
        /// Maps each filter button to its filter value. FilterButtonOnClicked uses it to translate
        /// the clicked button, and ClearFilters walks all three entries.
        /// </summary>
        private readonly Dictionary<UIButtonAdv, FriendshipFilter> _filters;

        public FriendshipView([Resource("Prefabs/View/Friendship/Friendship", ScenePath = "UI Root/Shared")]
            TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _background.SetAnchor(uiRootInheritor.Transform);

            _closeButton.Clicked += CloseButtonOnClicked;
            _backButton.Clicked += BackButtonOnClicked;

            _usersList.Clicked += UsersListOnClicked;
            // The inputs expose NGUI EventDelegate lists rather than C# events, so handlers are
            // added with EventDelegate.Add.
            EventDelegate.Add(_searchInput.onSubmit, SearchInputOnSubmit);

            EventDelegate.Add(_messageInput.onSubmit, MessageInputOnSubmit);
            EventDelegate.Add(_messageInput.onChange, MessageInputOnChange);

            _onlineFilterButton.Clicked += OnlineFilterButtonOnClicked;
            _pendingFilterButton.Clicked += PendingFilterButtonOnClicked;
            _friendsFilterButton.Clicked += FriendsFilterButtonOnClicked;

            // Filled after the click handlers are attached; the handlers only read it once a click
            // happens, so the order is harmless.
            _filters = new Dictionary<UIButtonAdv, FriendshipFilter>
            {
                {_friendsFilterButton, FriendshipFilter.Friends},
                {_onlineFilterButton, FriendshipFilter.Online},
                {_pendingFilterButton, FriendshipFilter.Pending}
            };

            _chatList.InstructionButtonClicked += ChatListOnInstructionButtonClicked;
        }

        public event Action<FriendshipFilter> FilterButtonClicked;
        public event Action<bool> InstructionButtonClicked;
        public event Action<string> MessageInputSubmit;
        public event Action<string> SearchInputSubmit;
        public event Action<UserInfo, FriendshipAction> UserClicked;

        public void AddLastChatMessage()
        {
            _chatList.AddLastChatMessage();
        }

        public void ClearMessageInput()
        {
            _messageInput.Value = string.Empty;
        }

        public void ClearUsersList()
        {
            _usersList.Clear();
        }

        public void DisableActionButtons(UserInfo selectedUser)
        {
            // Locks the selected user's action buttons and also turns off the chat instructions,
            // so both stay disabled together.
            var userItem = _usersList.GetItemByUserId(selectedUser.Id);
            userItem.DisableActionButtons();
            _chatList.DisableInstructions();
        }

        public void SelectInput()
        {
            _messageInput.Select(true);
        }

        public void SelectUser(UserInfo selectedUser, bool chatEnabled)
        {
            _usersList.SelectUser(selectedUser.Id);
            // Chat is typed only to an approved friend and only when the caller enables chat;
            // pending or unknown users get an inactive input.
            _messageInput.Active = selectedUser.Status == FriendshipStatus.Approved && chatEnabled;
            var userItem = _usersList.GetItemByUserId(selectedUser.Id);
            // An item on which an action was already performed keeps the chat instructions
            // disabled each time it is selected again.
            if (userItem != null && userItem.ActionPerformed)
            {
                _chatList.DisableInstructions();
            }
        }

        public void SetInputLengthRestrictions(int maxMessageLength, int maxPlayerNameLength)
        {
            _messageInput.characterLimit = maxMessageLength;
            _searchInput.characterLimit = maxPlayerNameLength;
        }

        public void SetModel(IFriendshipItemsListViewModel itemsListViewModel,
            IFriendshipChatListViewModel chatListViewModel,
            bool initializeUsersList, bool chatEnabled)
        {
            // The filter is a flags value and each button shows its own flag, so a model can
            // display several buttons selected even though clicks keep only one.
            _onlineFilterButton.SetSelectedState(itemsListViewModel.Filter.HasFlag(FriendshipFilter.Online));
            _friendsFilterButton.SetSelectedState(itemsListViewModel.Filter.HasFlag(FriendshipFilter.Friends));
            _pendingFilterButton.SetSelectedState(itemsListViewModel.Filter.HasFlag(FriendshipFilter.Pending));

            // The users list is rebuilt only on request, while the chat list is re-initialised on
            // every call.
            if (initializeUsersList) _usersList.Initialize(itemsListViewModel, true);

            _chatList.Initialize(chatListViewModel, true, chatEnabled);
        }

        public void ShowUserNotification(long userId)
        {
            _usersList.ShowUserNotification(userId);
        }

        public override void Close()
        {
            // Resetting here means the window reopens with no leftover search text or selected
            // filter.
            _searchInput.ClearInput();
            ClearFilters();

            base.Close();
        }

        private void BackButtonOnClicked()
        {
            OnEscapePressed();
        }

        private void ChatListOnInstructionButtonClicked(bool isMarkButton)
        {
            OnInstructionButtonClicked(isMarkButton);
        }


        private void CloseButtonOnClicked()
        {
            OnEscapePressed();
        }

        private void FriendsFilterButtonOnClicked()
        {
            FilterButtonOnClicked(_friendsFilterButton);
        }


        private void OnlineFilterButtonOnClicked()
        {
            FilterButtonOnClicked(_onlineFilterButton);
        }


        private void PendingFilterButtonOnClicked()
        {
            FilterButtonOnClicked(_pendingFilterButton);
        }

        private void UsersListOnClicked(UserInfo userInfo, FriendshipAction friendshipAction)
        {
            OnUserClicked(userInfo, friendshipAction);
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // Only the background takes part in the offset for ads.
            return new List<OriginalAnchor>
            {
                new OriginalAnchor(_background, true)
            };
        }

        protected override void UpdateLocalization()
        {
            _label.text = Resources.Friendship.WindowName;
            _onlineFilterButton.Label.text = Resources.Friendship.OnlineFilter;
            _pendingFilterButton.Label.text = Resources.Friendship.PendingFilter;
            _friendsFilterButton.Label.text = Resources.Friendship.FriendsFilter;
            _messageInput.defaultText = Resources.Friendship.EnterMessage;
            _searchInput.SetDefaultText(Resources.Friendship.EnterNickname);
        }

        private void ClearFilters()
        {
            foreach (var pair in _filters)
            {
                if (pair.Key.IsSelected)
                {
                    pair.Key.SetSelectedState(false);
                }
            }
        }

        private void FilterButtonOnClicked(UIButtonAdv button)
        {
            // Example: Friends selected, Online clicked. Online is unselected, so ClearFilters
            // drops Friends, Online turns on, and Online is raised. Clicking Online again skips
            // the clearing, turns it off, and still raises Online, so the event carries the filter
            // whether it was switched on or off.
            if (!button.IsSelected) ClearFilters();
            button.SetSelectedState(!button.IsSelected);
            OnFilterButtonClicked(_filters[button]);
        }

        private void MessageInputOnChange()
        {
            // Pressing Enter in the message field puts a newline into the text; treating that as a
            // submit is what sends the message.
            if (_messageInput.value.Contains(System.Environment.NewLine))
            {
                _messageInput.SubmitInput();
            }
        }

        private void MessageInputOnSubmit()
        {
            // Surrounding whitespace is trimmed and any Environment.NewLine sequence is removed,
            // then the cleaned text is written back into the input before being raised. The input
            // is not emptied here; ClearMessageInput does that.
            _messageInput.value = _messageInput.value.Trim().Replace(System.Environment.NewLine, string.Empty);
            OnMessageInputSubmit(_messageInput.value);
        }

        private void OnFilterButtonClicked(FriendshipFilter filter)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation. The other On... raisers below follow
            // the same pattern.
            var handler = FilterButtonClicked;
            if (handler != null)
            {
                handler(filter);
            }
        }

        private void OnInstructionButtonClicked(bool isMarkButton)
        {
            var handler = InstructionButtonClicked;
            if (handler != null)
            {
                handler(isMarkButton);
            }
        }

        private void OnMessageInputSubmit(string message)
        {
            var handler = MessageInputSubmit;
            if (handler != null)
            {
                handler(message);
            }
        }

        private void OnSearchInputSubmit(string value)
        {
            var handler = SearchInputSubmit;
            if (handler != null)
            {
                handler(value);
            }
        }

        private void OnUserClicked(UserInfo info, FriendshipAction friendshipAction)
        {
            var handler = UserClicked;
            if (handler != null)
            {
                handler(info, friendshipAction);
            }
        }

        private void SearchInputOnSubmit()
        {
            var text = _searchInput.value.Trim();
            // A non-empty search becomes the input's placeholder, so the last searched name stays
            // visible when the field is empty.
            if (!string.IsNullOrEmpty(text))
            {
                _searchInput.defaultText = text;
            }

            // A search drops any active filter, and an empty search is still raised to listeners.
            ClearFilters();
            OnSearchInputSubmit(text);
        }
    }
}
