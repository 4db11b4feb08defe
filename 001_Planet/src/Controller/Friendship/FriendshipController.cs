/*
 * Runs the friends window between the view, the friendship service and two view models. The items
 * list model holds the listed users, the filter, the search text and the selection, and
 * UpdateModel pushes both models to the view after each change. Service events are subscribed in
 * ShowView and dropped in Hide and Release, so only the shown window reacts to them. User actions
 * go to the service and disable that user's buttons, and an ActionFailed event rebuilds the list.
 * Show resets the close result, the search and the selection before the window appears.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Model.View.Friendship;
using Planet.Service.Friendship;
using Planet.Service.ModalWindowsService;
using Planet.View;
using Planet.View.Friendship;
using protocol;

namespace Planet.Controller.Friendship
{
    /// <summary>
    /// The friends window: the list of friends and pending requests (filtered, or the users found
    /// by a search), the chat with the selected user, and the actions on a user (request, approve,
    /// deny, cancel, chat). A teleport to a friend closes the window and is reported through
    /// Closed with that friend's id; any other close reports FriendshipAction.None.
    /// </summary>
    internal class FriendshipController : OffsettableViewController, IFriendshipController
    {
        private readonly IFriendshipView _view;
        private readonly IFriendshipService _friendshipService;
        private readonly IWindowsService _windowsService;
        private readonly IOptions _options;
        private readonly IFriendshipItemsListViewModel _itemsListViewModel;
        private readonly IFriendshipChatListViewModel _chatListViewModel;

        private bool _inGame;
        private FriendshipAction _closeAction = FriendshipAction.None;
        /// <summary>
        /// long.MinValue stands for no player here, in Show's playerId and in the service's
        /// SelectedUserId.
        /// </summary>
        private long _closePlayerId = long.MinValue;
        /// <summary>
        /// The user whose cancel dialog is open, kept until the dialog's answer arrives.
        /// </summary>
        private UserInfo _userToCancel;

        public FriendshipController(IViewStack viewStack, IFriendshipView view, IAdsToolsController adsToolsController,
            IFriendshipService friendshipService, IWindowsService windowsService, IOptions options,
            IFriendshipItemsListViewModel itemsListViewModel, IFriendshipChatListViewModel chatListViewModel)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _friendshipService = friendshipService;
            _windowsService = windowsService;
            _options = options;
            _itemsListViewModel = itemsListViewModel;
            _chatListViewModel = chatListViewModel;

            _view.FilterButtonClicked += ViewOnFilterButtonClicked;
            _view.InstructionButtonClicked += ViewOnInstructionButtonClicked;
            _view.MessageInputSubmit += ViewOnMessageInputSubmit;
            _view.SearchInputSubmit += ViewOnSearchInputSubmit;
            _view.UserClicked += ViewOnUserClicked;
            _view.SetInputLengthRestrictions(_friendshipService.MaxMessageLength, _friendshipService.MaxPlayerNameLength);
        }

        public new event Action<FriendshipAction, long> Closed;

        private bool ChatEnabled
        {
            get { return _options.EnableChat; }
        }

        /// <summary>
        /// Opens the window on the friends and pending requests; a given player is selected.
        /// </summary>
        public void Show(bool inGame, long playerId = long.MinValue)
        {
            _inGame = inGame;
            // The close result is reset on each opening, so a teleport from an earlier visit is
            // not reported again.
            _closeAction = FriendshipAction.None;
            _closePlayerId = long.MinValue;

            // Search and selection are cleared before the list is built, so Show opens on the
            // default filter with nothing selected unless playerId picks a user.
            _itemsListViewModel.SearchText = null;
            _itemsListViewModel.SelectedUser = null;
            _itemsListViewModel.Initialize(_friendshipService.AllUsers, FriendshipFilter.Default);
            UpdateModel(true);

            ShowView();

            UserInfo user;
            // The player is selected only after ShowView, and only if the service knows the id; an
            // unknown id leaves nothing selected.
            if (playerId != long.MinValue && _friendshipService.AllUsers.TryGetValue(playerId, out user))
            {
                SelectUser(user);
            }
        }

        public override void ShowView(bool nonStackable)
        {
            // SubscribeToServiceEvents removes the handlers first, so showing the view again does
            // not attach them twice.
            SubscribeToServiceEvents();
            base.ShowView(nonStackable);
        }

        public override void Hide()
        {
            UnsubscribeFromServiceEvents();
            // Undoes the service selection that SelectUser sets, using long.MinValue for no user.
            _friendshipService.SelectedUserId = long.MinValue;
            base.Hide();
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            UnsubscribeFromServiceEvents();
            _view.FilterButtonClicked -= ViewOnFilterButtonClicked;
            _view.InstructionButtonClicked -= ViewOnInstructionButtonClicked;
            _view.MessageInputSubmit -= ViewOnMessageInputSubmit;
            _view.SearchInputSubmit -= ViewOnSearchInputSubmit;
            _view.UserClicked -= ViewOnUserClicked;
            Closed = null;
            return base.Release();
        }

        protected override void OnClosed()
        {
            // Closed is raised after the base close has run, with the action and player id stored
            // before Close; a plain close carries None and long.MinValue.
            base.OnClosed();

            var closed = Closed;
            if (closed != null)
            {
                closed(_closeAction, _closePlayerId);
            }
        }

        private void SubscribeToServiceEvents()
        {
            UnsubscribeFromServiceEvents();
            _friendshipService.Chatted += FriendshipServiceOnChatted;
            _friendshipService.FindUserSucceeded += FriendshipServiceOnFindUserSucceeded;
            _friendshipService.FriendListUpdated += FriendshipServiceOnFriendListUpdated;
            _friendshipService.FriendUpdated += FriendshipServiceOnFriendUpdated;
            _friendshipService.ActionFailed += FriendshipServiceOnActionFailed;
        }

        private void UnsubscribeFromServiceEvents()
        {
            _friendshipService.Chatted -= FriendshipServiceOnChatted;
            _friendshipService.FindUserSucceeded -= FriendshipServiceOnFindUserSucceeded;
            _friendshipService.FriendListUpdated -= FriendshipServiceOnFriendListUpdated;
            _friendshipService.FriendUpdated -= FriendshipServiceOnFriendUpdated;
            _friendshipService.ActionFailed -= FriendshipServiceOnActionFailed;
        }

        /// <summary>
        /// Gives the view the list and the chat of the selected user.
        /// </summary>
        private void UpdateModel(bool initializeUsersList)
        {
            var selected = _itemsListViewModel.SelectedUser;
            if (selected != null)
            {
                // The chat and its status are read from the service each time, so the chat page
                // matches the stored history; with no selection the view gets an empty chat and a
                // null status.
                _chatListViewModel.Initialize(_friendshipService.GetChatHistory(selected.Id, true),
                    _friendshipService.GetFriendshipStatus(selected.Id));
            }
            else
            {
                _chatListViewModel.Initialize(new List<ChatMessage>(), null);
            }

            // SelectUser and the chat handler pass false and list rebuilds pass true; the
            // selection is applied to the view after the models are set.
            _view.SetModel(_itemsListViewModel, _chatListViewModel, initializeUsersList, ChatEnabled);
            if (selected != null)
            {
                _view.SelectUser(selected, ChatEnabled);
            }
        }

        private void SelectUser(UserInfo user)
        {
            _itemsListViewModel.SelectedUser = user;
            // The selection is kept both in the view model and in the service.
            _friendshipService.SelectedUserId = user.Id;
            UpdateModel(false);
            // Input focus goes to an approved friend only while chat is on, and the status is
            // taken from the UserInfo itself.
            if (user.Status == FriendshipStatus.Approved && ChatEnabled)
            {
                _view.SelectInput();
            }
        }

        #region View handlers

        private void ViewOnFilterButtonClicked(FriendshipFilter filter)
        {
            // A click on the chosen filter turns it off, which goes back to the default list.
            var newFilter = _itemsListViewModel.Filter == filter ? FriendshipFilter.Default : filter;
            // Clicking filter A while A is chosen gives Default, and clicking B gives B. Either
            // way any search is dropped and the list is rebuilt from all users.
            _itemsListViewModel.SearchText = null;
            _itemsListViewModel.Initialize(_friendshipService.AllUsers, newFilter);
            UpdateModel(true);
        }

        /// <summary>
        /// The chat's instruction buttons answer for the selected user: for a pending request the
        /// mark approves and the cross denies, for a stranger the mark asks for friendship.
        /// </summary>
        private void ViewOnInstructionButtonClicked(bool isMarkButton)
        {
            var user = _itemsListViewModel.SelectedUser;
            if (user == null)
            {
                return;
            }

            // Any other status, such as Approved, makes both buttons do nothing. The actions go
            // through ViewOnUserClicked, so their buttons are disabled the same way.
            switch (_friendshipService.GetFriendshipStatus(user.Id))
            {
                case FriendshipStatus.Pending:
                    ViewOnUserClicked(user, isMarkButton ? FriendshipAction.ApproveFriendship : FriendshipAction.DenyFriendship);
                    break;
                case FriendshipStatus.None:
                    if (isMarkButton)
                    {
                        ViewOnUserClicked(user, FriendshipAction.FriendshipRequest);
                    }
                    break;
            }
        }

        private void ViewOnMessageInputSubmit(string message)
        {
            var user = _itemsListViewModel.SelectedUser;
            // With no selection, an empty message or chat turned off, the input is left as typed;
            // it is cleared only after the message has been handed to the service.
            if (user == null || string.IsNullOrEmpty(message) || !ChatEnabled)
            {
                return;
            }

            _friendshipService.FriendChat(user.Id, message);
            _view.ClearMessageInput();
        }

        private void ViewOnSearchInputSubmit(string nickname)
        {
            if (string.IsNullOrEmpty(nickname))
            {
                // An empty search goes back to the friends and pending requests.
                _itemsListViewModel.SearchText = null;
                _itemsListViewModel.Initialize(_friendshipService.AllUsers, FriendshipFilter.Default);
                UpdateModel(true);
                return;
            }

            // The search text is stored before the request, so FriendListUpdated leaves the list
            // alone while the answer comes back through FindUserSucceeded.
            _itemsListViewModel.SearchText = nickname;
            _friendshipService.SearchFriend(nickname);
        }

        private void ViewOnUserClicked(UserInfo user, FriendshipAction action)
        {
            switch (action)
            {
                case FriendshipAction.Select:
                case FriendshipAction.Chat:
                    SelectUser(user);
                    break;
                case FriendshipAction.FriendshipRequest:
                    _friendshipService.FriendshipRequest(user.Id);
                    // The buttons are disabled right after the request; ActionFailed rebuilds the
                    // list from the service.
                    _view.DisableActionButtons(user);
                    break;
                case FriendshipAction.ApproveFriendship:
                    _friendshipService.FriendshipReply(user.Id, true);
                    _view.DisableActionButtons(user);
                    break;
                case FriendshipAction.DenyFriendship:
                    _friendshipService.FriendshipReply(user.Id, false);
                    _view.DisableActionButtons(user);
                    break;
                case FriendshipAction.CancelFriendship:
                    // Ending a friendship is asked first.
                    _userToCancel = user;
                    // The handler is attached only for this dialog and detaches itself when the
                    // dialog closes.
                    _windowsService.DialogWindowController.Closed += CancelFriendshipDialogOnClosed;
                    _windowsService.DialogWindowController.ShowCancelFriendshipDialog();
                    break;
                case FriendshipAction.Teleport:
                    // Only a game can teleport; the window closes and its listener moves the
                    // player.
                    if (_inGame)
                    {
                        _closeAction = FriendshipAction.Teleport;
                        _closePlayerId = user.Id;
                        Close();
                    }
                    break;
                case FriendshipAction.None:
                case FriendshipAction.Search:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("action");
            }
        }

        #endregion

        private void CancelFriendshipDialogOnClosed(WindowButtonType windowButtonType)
        {
            // Detaching first keeps later dialogs of any kind from reaching this handler, and
            // _userToCancel is cleared whatever the answer.
            _windowsService.DialogWindowController.Closed -= CancelFriendshipDialogOnClosed;
            var user = _userToCancel;
            _userToCancel = null;
            // Only the positive button ends the friendship; any other button just drops the stored
            // user.
            if (windowButtonType == WindowButtonType.Positive && user != null)
            {
                _friendshipService.CancelFriendship(user.Id);
                _view.DisableActionButtons(user);
            }
        }

        #region Service handlers

        private void FriendshipServiceOnChatted(long userId, string message, bool isMine)
        {
            var selected = _itemsListViewModel.SelectedUser;
            if (selected != null && selected.Id == userId)
            {
                // The chat is built again from the history; appending to the shown page would
                // show its earlier lines twice.
                UpdateModel(false);
            }
            else if (!isMine)
            {
                // A message from an unselected user flags that user in the list; a message this
                // player sent to an unselected user shows nothing.
                _view.ShowUserNotification(userId);
            }
        }

        private void FriendshipServiceOnFindUserSucceeded(Dictionary<long, UserInfo> users)
        {
            // Every user carries the default flag, so the found ones are all listed; the search
            // flag makes an empty result read "users not found".
            _itemsListViewModel.SelectedUser = null;
            // The selection was cleared just before, so UpdateModel gives the view an empty chat
            // for the search result.
            _itemsListViewModel.Initialize(users, FriendshipFilter.Default | FriendshipFilter.Search);
            UpdateModel(true);
        }

        private void FriendshipServiceOnFriendListUpdated()
        {
            // A search result stays on screen; otherwise the list is built again.
            if (_itemsListViewModel.SearchText != null)
            {
                return;
            }

            // The selected user is looked up again by id in the fresh list. If that user is gone,
            // the selection becomes null and the chat empties.
            var selected = _itemsListViewModel.SelectedUser;
            UserInfo updated = null;
            if (selected != null)
            {
                _friendshipService.AllUsers.TryGetValue(selected.Id, out updated);
            }

            // The current filter is kept across the rebuild.
            _itemsListViewModel.Initialize(_friendshipService.AllUsers, _itemsListViewModel.Filter);
            _itemsListViewModel.SelectedUser = updated;
            UpdateModel(true);
        }

        private void FriendshipServiceOnFriendUpdated(pUserInfo userInfo, bool isOnline, bool notify)
        {
            // One user's change is applied to the model and the list is rebuilt with it.
            _itemsListViewModel.Update(userInfo, isOnline);
            UpdateModel(true);
        }

        /// <summary>
        /// While a search is shown this rebuilds nothing, since FriendListUpdated returns early
        /// while SearchText is set.
        /// </summary>
        private void FriendshipServiceOnActionFailed(FriendshipAction action)
        {
            // The list is shown again as the service holds it, which gives back the buttons of
            // the action that failed.
            FriendshipServiceOnFriendListUpdated();
        }

        #endregion
    }
}
