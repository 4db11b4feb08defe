/*
 * Internal friendship screen contract. It raises filter, instruction, message-submit,
 * search-submit and user-click events. It accepts its two view models through SetModel, and it
 * handles user selection, input length limits, input clearing and list operations. The events name
 * System.Action in full because no using System is present here.
 */
using Planet.Enums;
using Planet.Model.View.Friendship;

namespace Planet.View.Friendship
{
    internal interface IFriendshipView : IOffsettableView
    {
        event System.Action<FriendshipFilter>            FilterButtonClicked;
        event System.Action<bool>                        InstructionButtonClicked;
        event System.Action<string>                  MessageInputSubmit;
        event System.Action<string>                  SearchInputSubmit;
        event System.Action<UserInfo, FriendshipAction> UserClicked;

        void AddLastChatMessage();
        void ClearMessageInput();
        void ClearUsersList();
        void DisableActionButtons(UserInfo selectedUser);
        void SelectInput();
        /// <summary>
        /// chatEnabled is the same flag that SetModel and the chat list's Initialize take.
        /// </summary>
        void SelectUser(UserInfo selectedUser, bool chatEnabled);
        void SetInputLengthRestrictions(int maxMessageLength, int maxPlayerNameLength);

        void SetModel(
            IFriendshipItemsListViewModel itemsListViewModel,
            IFriendshipChatListViewModel chatListViewModel,
            bool initializeUsersList,
            bool chatEnabled
        );

        /// <summary>
        /// Takes a user id rather than a UserInfo, matching
        /// IFriendshipItemsList.ShowUserNotification.
        /// </summary>
        void ShowUserNotification(long userId);
    }
}
