using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.View.Friendship;
using protocol;

namespace Planet.Service.Friendship
{
    /// <summary>
    /// Friends, friendship requests and private chat with friends; keeps the chat history on disk.
    /// </summary>
    public interface IFriendshipService
    {
        /// <summary>
        /// A message was sent or received: user id, text, and whether it is the player's own.
        /// </summary>
        event Action<long, string, bool> Chatted;

        event Action<FriendshipAction> ActionFailed;

        event Action<Dictionary<long, UserInfo>> FindUserSucceeded;

        event Action FriendListUpdated;

        event Action<pUserInfo> FriendshipCancelled;

        /// <summary>
        /// The other user answered the player's request; true when accepted.
        /// </summary>
        event Action<pUserInfo, bool> FriendshipReplied;

        event Action<pUserInfo> FriendshipRequested;

        /// <summary>
        /// A friend's state changed: online flag, and whether the player should be told (the
        /// friend just came online).
        /// </summary>
        event Action<pUserInfo, bool, bool> FriendUpdated;

        /// <summary>
        /// Friends and pending requests, keyed by user id.
        /// </summary>
        Dictionary<long, UserInfo> AllUsers { get; }

        bool HistoryExists { get; }

        bool IsInBattle { get; set; }

        int MaxMessageLength { get; }

        int MaxPlayerNameLength { get; }

        /// <summary>
        /// The friend whose chat is open; messages from this user arrive already read.
        /// </summary>
        long SelectedUserId { get; set; }

        void CancelFriendship(long userId);

        void DeleteHistory();

        void FriendChat(long userId, string message);

        void FriendshipReply(long userId, bool isAccepted);

        void FriendshipRequest(long userId);

        List<ChatMessage> GetChatHistory(long userId, bool markAsRead = false);

        FriendshipStatus GetFriendshipStatus(long userId);

        bool HasUnreadMessages(long userId);

        void SearchFriend(string nickname);
    }
}
