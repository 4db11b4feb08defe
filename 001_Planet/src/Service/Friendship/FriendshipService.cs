/*
 * Keeps the client's friendship state: AllUsers holds known users with their friendship status,
 * and _chatMessages holds per-friend chat history saved in a file. Public actions check the user's
 * current status with CheckStatus, then forward the request to IProcessActionService. Server
 * answers arrive through the IProcessEventService events subscribed in the constructor; the
 * handlers update state and re-raise them as this service's events, some while the lock is held.
 * The friend list event rebuilds AllUsers and prunes history to approved friends. History is
 * loaded once at construction and written in full after each change.
 */
using System;

using System.Collections.Generic;

using System.IO;

using System.Linq;

using System.Runtime.Serialization;

using Planet.Enums;

using Planet.Model.Options;

using Planet.Model.View.Friendship;

using Planet.Service.Network;

using Planet.Tools;

using protocol;

using UnityEngine;



namespace Planet.Service.Friendship

{

    internal class FriendshipService : IFriendshipService

    {

        /// <summary>
        /// Guards AllUsers and _chatMessages. C# locks are re-entrant, so GetFriendshipStatus can
        /// be called from code that already holds this lock.
        /// </summary>
        private readonly object _lockObject = new object();



        private readonly IOptions _options;



        private readonly IProcessActionService _processActionService;



        private readonly ISetupProtocolSettings _setupProtocolSettings;



        private readonly string _chatHistoryFilePath = string.Format("{0}/chatHistory.dat", UnityEngine.Application.persistentDataPath);



        /// <summary>
        /// Keys are friend ids. Entries are created only for approved friends in the friend list
        /// handler. AddMessage drops messages for ids with no entry.
        /// </summary>
        private Dictionary<long, List<ChatMessage>> _chatMessages = new Dictionary<long, List<ChatMessage>>();

        public event Action<long, string, bool> Chatted;

        public event Action<FriendshipAction> ActionFailed;

        public event Action<Dictionary<long, UserInfo>> FindUserSucceeded;

        public event Action FriendListUpdated;

        public event Action<pUserInfo> FriendshipCancelled;

        public event Action<pUserInfo, bool> FriendshipReplied;

        public event Action<pUserInfo> FriendshipRequested;

        public event Action<pUserInfo, bool, bool> FriendUpdated;



        /// <summary>
        /// Filled only by the friend list handler, which clears and rebuilds it each time.
        /// </summary>
        public Dictionary<long, UserInfo> AllUsers { get; private set; }



        public bool HistoryExists
        {
            get
            {
                lock (_lockObject)
                {
                    // Empty lists count as no history, so after DeleteHistory this is false even
                    // though the keys remain.
                    return _chatMessages.Any(t => t.Value.Count > 0);
                }
            }
        }



        /// <summary>
        /// Can be set by callers, and is also overwritten from server player info whenever
        /// in_battle is specified.
        /// </summary>
        public bool IsInBattle { get; set; }



        public int MaxMessageLength
        {
            get { return _setupProtocolSettings.MaxChatMessageLength; }
        }



        public int MaxPlayerNameLength
        {
            get { return _setupProtocolSettings.MaxNicknameLength; }
        }



        public long SelectedUserId { get; set; }



        public FriendshipService(

            IProcessActionService processActionService,

            IProcessEventService processEventService,

            ISetupProtocolSettings setupProtocolSettings,

            IOptions options)

        {

            AllUsers = new Dictionary<long, UserInfo>();



            _processActionService = processActionService;

            _setupProtocolSettings = setupProtocolSettings;

            _options = options;



            // Handlers are attached before the history is loaded. Server events that fire during
            // loading would find an empty history.
            processEventService.FriendshipRequest += ProcessEventServiceOnFriendshipRequest;

            processEventService.FriendshipReply += ProcessEventServiceOnFriendshipReply;

            processEventService.FriendUpdated += ProcessEventServiceOnFriendUpdated;

            processEventService.FriendshipCancelled += ProcessEventServiceOnFriendshipCancelled;

            processEventService.FriendChat += ProcessEventServiceOnFriendChat;

            processEventService.FriendList += ProcessEventServiceOnFriendList;

            processEventService.FindUserSucceeded += ProcessEventServiceOnFindUserSucceeded;

            processEventService.ActionFailed += ProcessEventServiceOnActionFailed;

            processEventService.UpdatePlayerInfo += ProcessEventServiceOnUpdatePlayerInfo;



            // Creates an empty history file if none exists.
            DeserializeChatHistory();

        }



        public void CancelFriendship(long userId)

        {

            // Only Approved friends can be cancelled. On a mismatch CheckStatus logs an error, and
            // no ActionFailed is raised.
            if (!CheckStatus(userId, FriendshipStatus.Approved, FriendshipAction.CancelFriendship))

            {

                return;

            }



            _processActionService.CancelFriendship(userId);



            // Local history is dropped at once, without waiting for the server and without
            // rewriting the file. The file catches up at the next save or friend list pruning.
            RemoveChatHistory(userId);

        }



        public void DeleteHistory()

        {

            // The file goes first. The lists are then emptied, but their keys are kept, so friends
            // can still receive new messages through AddMessage.
            File.Delete(_chatHistoryFilePath);

            lock (_lockObject)

            {

                foreach (var chatMessage in _chatMessages)

                {

                    chatMessage.Value.Clear();

                }

            }

        }



        public void FriendChat(long userId, string message)

        {

            if (!CheckStatus(userId, FriendshipStatus.Approved, FriendshipAction.Chat))

            {

                return;

            }



            // With chat disabled the request is dropped with only a log entry, and no ActionFailed
            // is raised.
            if (!_options.EnableChat)

            {

                SLogger.LogError(SLogger.LogComponents.Friendship, "Can't send private chat message if Parental Control is enabled");

                return;

            }



            // The length is counted in UTF-16 characters against the server-provided limit.
            if (message.Length > MaxMessageLength)

            {

                SLogger.LogError(SLogger.LogComponents.Friendship, "Message length is greater than max message length");

                OnActionFailed(FriendshipAction.Chat);

                return;

            }



            if (string.IsNullOrEmpty(message))

            {

                SLogger.LogError(SLogger.LogComponents.Friendship, "Message is empty");

                OnActionFailed(FriendshipAction.Chat);

                return;

            }



            // Sent first, then stored locally as the user's own message and marked read.
            _processActionService.FriendChat(userId, message);

            AddMessage(userId, message, true);

        }



        public void FriendshipReply(long userId, bool isAccepted)

        {

            // Replies are allowed only to Pending users. Local status is not changed here; the
            // next friend list from the server brings the new state.
            if (!CheckStatus(userId, FriendshipStatus.Pending, FriendshipAction.ApproveFriendship))

            {

                return;

            }

            _processActionService.FriendshipReply(userId, isAccepted);

        }



        public void FriendshipRequest(long userId)

        {

            // Allowed only for users with no status, which includes any id not present in
            // AllUsers.
            if (!CheckStatus(userId, FriendshipStatus.None, FriendshipAction.FriendshipRequest))

            {

                return;

            }

            _processActionService.FriendshipRequest(userId);

        }



        /// <summary>
        /// Returns the live list, not a copy, so a caller holding it sees later additions. Marking
        /// as read rewrites the whole history file.
        /// </summary>
        public List<ChatMessage> GetChatHistory(long userId, bool markAsRead = false)

        {

            lock (_lockObject)

            {

                List<ChatMessage> chatMessages;

                if (_chatMessages.TryGetValue(userId, out chatMessages))

                {

                    if (markAsRead)

                    {

                        foreach (var message in chatMessages)

                        {

                            message.IsRead = true;

                        }



                        SerializeChatHistory();

                    }



                    return chatMessages;

                }

                // TryGetValue has failed here, so this returns null for users without a history
                // entry, such as non-friends.
                return chatMessages;

            }

        }



        public FriendshipStatus GetFriendshipStatus(long userId)

        {

            lock (_lockObject)

            {

                UserInfo user;

                if (AllUsers.TryGetValue(userId, out user))

                {

                    return user.Status;

                }

                // Ids not in AllUsers are treated as having no friendship.
                return FriendshipStatus.None;

            }

        }



        public bool HasUnreadMessages(long userId)

        {

            var chatHistory = GetChatHistory(userId);

            // Null means the user has no history entry, for example because they are not an
            // approved friend.
            if (chatHistory == null)

            {

                SLogger.LogError(SLogger.LogComponents.Friendship, "History cannot be null here");

                return false;

            }

            // Only the last message decides. Own messages are stored as read, so replying clears
            // the unread state: with the history [their unread, mine], the result is false.
            var lastMessage = chatHistory.LastOrDefault();

            return lastMessage != null && !lastMessage.IsRead;

        }



        public void SearchFriend(string nickname)

        {

            // Results come back through ProcessEventServiceOnFindUserSucceeded.
            _processActionService.FindFriend(nickname);

        }



        private void ProcessEventServiceOnActionFailed(ActionError actionError, pMessage.Type type)

        {

            // Types not listed below leave None, and the method returns without logging or raising
            // anything.
            var action = FriendshipAction.None;

            switch (type)

            {

                case pMessage.Type.FIND_USER_ACTION:

                    action = FriendshipAction.Search;

                    break;

                case pMessage.Type.FRIENDSHIP_REQUEST_ACTION:

                    action = FriendshipAction.FriendshipRequest;

                    break;

                case pMessage.Type.FRIENDSHIP_REPLY_ACTION:

                    action = FriendshipAction.ApproveFriendship;

                    break;

                case pMessage.Type.CANCEL_FRIENDSHIP_ACTION:

                    action = FriendshipAction.CancelFriendship;

                    break;

                case pMessage.Type.FRIEND_CHAT_ACTION:

                    action = FriendshipAction.Chat;

                    break;

                case pMessage.Type.TELEPORT_ACTION:

                    action = FriendshipAction.Teleport;

                    break;

            }



            if (action == FriendshipAction.None)

            {

                return;

            }



            SLogger.LogError(SLogger.LogComponents.Friendship, string.Format("{0} is failed with error: {1}", action, actionError));

            // Teleport failures are logged and raised but not sent as a problem report.
            if (action != FriendshipAction.Teleport)

            {

                ProblemReportSender.SendReportAProblem(string.Format("{0} is failed with error: {1}", action, actionError));

            }



            OnActionFailed(action);

        }



        private void ProcessEventServiceOnFindUserSucceeded(List<pUserInfo> pUserInfos)

        {

            SLogger.Log(SLogger.LogComponents.Friendship, "ProcessEventServiceOnFindUserSucceeded");

            lock (_lockObject)

            {

                var resultFoundUsers = new Dictionary<long, UserInfo>();

                foreach (var pUserInfo in pUserInfos)

                {

                    UserInfo user;

                    // Known users keep their existing UserInfo and status. For an unknown id,
                    // GetFriendshipStatus returns None, because the id is missing from AllUsers.
                    if (!AllUsers.TryGetValue(pUserInfo.id, out user))

                    {

                        user = new UserInfo(pUserInfo, GetFriendshipStatus(pUserInfo.id));

                    }

                    resultFoundUsers.Add(pUserInfo.id, user);

                    SLogger.Log(SLogger.LogComponents.Friendship, "Found user: " + pUserInfo.nickname);

                }

                OnFindUserSucceeded(resultFoundUsers);

            }

        }



        private void ProcessEventServiceOnFriendChat(long userId, string message)

        {

            SLogger.Log(SLogger.LogComponents.Friendship, string.Format("ProcessEventServiceOnFriendChat [userId: {0}; message: {1}]", userId, message));

            lock (_lockObject)

            {

                UserInfo user;

                // A message from a non-approved sender is only logged here. AddMessage stores it
                // only if a history entry exists.
                if (!AllUsers.TryGetValue(userId, out user) || user.Status != FriendshipStatus.Approved)

                {

                    SLogger.LogError(SLogger.LogComponents.Friendship, "User that sent a message isn't in Approved list. This shouldn't happen ©");

                }

            }

            AddMessage(userId, message, false);

        }



        private void ProcessEventServiceOnFriendList(List<pUserInfo> approved, List<pUserInfo> pending)

        {

            lock (_lockObject)

            {

                // The server's list replaces the local one entirely.
                AllUsers.Clear();

                SLogger.Log(SLogger.LogComponents.Friendship, string.Format("ProcessEventServiceOnFriendList [approved: {0}; pending: {1}]", approved.Count, pending.Count));



                foreach (var userInfo in pending)

                {

                    SLogger.Log(SLogger.LogComponents.Friendship, string.Format("Pending: [{0}:{1} | is online: {2}]", userInfo.id, userInfo.nickname, userInfo.is_online));

                    var user = new UserInfo(userInfo, FriendshipStatus.Pending);

                    // Online state is copied only when the server set it; otherwise it stays as
                    // the UserInfo constructor left it.
                    if (userInfo.is_onlineSpecified)

                    {

                        user.IsOnline = userInfo.is_online;

                    }

                    AllUsers.Add(userInfo.id, user);

                }



                foreach (var userInfo in approved)

                {

                    SLogger.Log(SLogger.LogComponents.Friendship, string.Format("Approved: [{0}:{1} | is online: {2}]", userInfo.id, userInfo.nickname, userInfo.is_online));



                    var user = new UserInfo(userInfo, FriendshipStatus.Approved);

                    if (userInfo.is_onlineSpecified)

                    {

                        user.IsOnline = userInfo.is_online;

                    }



                    AllUsers.Add(userInfo.id, user);



                    // Existing friends keep their history; newly approved friends get an empty
                    // list.
                    if (!_chatMessages.ContainsKey(userInfo.id))

                    {

                        _chatMessages.Add(userInfo.id, new List<ChatMessage>());

                    }

                }



                // Every key not among the approved ids is pruned, including pending users and
                // former friends. For example, keys {1,2,3} with approved {1,3} remove 2.
                var shouldBeRemovedIds = _chatMessages.Keys.Except(approved.Select(t => t.id)).ToList();

                foreach (var id in shouldBeRemovedIds)

                {

                    SLogger.Log(SLogger.LogComponents.Friendship, string.Format("Removed from chat messages: {0}", id));

                    _chatMessages.Remove(id);

                }



                // The file is rewritten only when something was pruned; adding empty entries alone
                // does not save.
                if (shouldBeRemovedIds.Count > 0)

                {

                    SerializeChatHistory();

                }



                // Raised while the lock is still held.
                OnFriendListUpdated();

            }

        }



        private void ProcessEventServiceOnFriendshipCancelled(pUserInfo userInfo)

        {

            SLogger.Log(SLogger.LogComponents.Friendship, string.Format("ProcessEventServiceOnFriendshipCancelled [id: {0}; nickname: {1}]", userInfo.id, userInfo.nickname));

            // Drops the local history; AllUsers is left for the next friend list to update.
            RemoveChatHistory(userInfo.id);

            OnFriendshipCancelled(userInfo);

        }



        private void ProcessEventServiceOnFriendshipReply(pUserInfo userInfo, bool isAccepted)

        {

            SLogger.Log(SLogger.LogComponents.Friendship, string.Format("{0} {1}", userInfo.nickname, (isAccepted ? "added you to friends" : "refused your friendship")));

            OnFriendshipReplied(userInfo, isAccepted);

        }



        private void ProcessEventServiceOnFriendshipRequest(pUserInfo userInfo)

        {

            SLogger.Log(SLogger.LogComponents.Friendship, "ProcessEventServiceOnFriendshipRequest");

            OnFriendshipRequested(userInfo);

        }



        private void ProcessEventServiceOnFriendUpdated(pUserInfo userInfo, bool isOnline)

        {

            lock (_lockObject)

            {

                UserInfo user;

                if (AllUsers.TryGetValue(userInfo.id, out user))

                {

                    // Notify is true only when the previous online state was known and changes to
                    // online. null→true gives false, false→true gives true, and true→false gives
                    // false.
                    var notify = user.IsOnline != null && user.IsOnline != isOnline ? isOnline : false;

                    // Must run after notify is computed, because notify reads the old IsOnline
                    // value.
                    user.Update(userInfo, isOnline);

                    SLogger.Log(SLogger.LogComponents.Friendship, string.Format("ProcessEventServiceOnFriendUpdated [id: {0}; nickname: {1}; skin: {2}; isOnline: {3}]", userInfo.id, userInfo.nickname, userInfo.skin, isOnline));

                    OnFriendUpdated(userInfo, isOnline, notify);

                }

                else

                {

                    SLogger.LogError(SLogger.LogComponents.Friendship, string.Format("Can't find user in AllUsers collection [id: {0}; nickname: {1}; skin: {2}; isOnline: {3}]", userInfo.id, userInfo.nickname, userInfo.skin, isOnline));

                }

            }

        }



        private void ProcessEventServiceOnUpdatePlayerInfo(pPlayerInfo playerInfo)

        {

            if (playerInfo.in_battleSpecified)

            {

                IsInBattle = playerInfo.in_battle;

            }

        }



        private void AddMessage(long userId, string message, bool isMine)

        {

            // With chat disabled, incoming and outgoing messages are not stored, and Chatted is
            // not raised.
            if (!_options.EnableChat)

            {

                return;

            }

            lock (_lockObject)

            {

                if (_chatMessages.ContainsKey(userId))

                {

                    // Own messages are stored read. An incoming message counts as read only if its
                    // sender is the current SelectedUserId.
                    _chatMessages[userId].Add(new ChatMessage(message, isMine, isMine || userId == SelectedUserId));

                }

                else

                {

                    SLogger.LogError(SLogger.LogComponents.Friendship, "_chatMessage doesn't contain such userId. This shouldn't happen.");

                }

                // Chatted is raised even when no history entry exists. Every message then rewrites
                // the whole file while the lock is held.
                OnChatted(userId, message, isMine);

                SerializeChatHistory();

            }

        }



        private bool CheckStatus(long targetUserId, FriendshipStatus status, FriendshipAction action)

        {

            // Requires an exact status match. Any ids not present in AllUsers count as None.
            var actualStatus = GetFriendshipStatus(targetUserId);

            if (actualStatus != status)

            {

                SLogger.LogError(SLogger.LogComponents.Friendship, string.Format("Can't {0} for user with status: {1}", action, actualStatus));

                return false;

            }

            return true;

        }



        private void OnActionFailed(FriendshipAction action)

        {

            var handler = ActionFailed;

            if (handler != null) handler(action);

        }



        private void OnChatted(long userId, string message, bool isMine)

        {

            var handler = Chatted;

            if (handler != null) handler(userId, message, isMine);

        }



        private void OnFindUserSucceeded(Dictionary<long, UserInfo> result)

        {

            var handler = FindUserSucceeded;

            if (handler != null) handler(result);

        }



        private void OnFriendListUpdated()

        {

            var handler = FriendListUpdated;

            if (handler != null) handler();

        }



        private void OnFriendshipCancelled(pUserInfo source)

        {

            var handler = FriendshipCancelled;

            if (handler != null) handler(source);

        }



        private void OnFriendshipReplied(pUserInfo source, bool isAccepted)

        {

            var handler = FriendshipReplied;

            if (handler != null) handler(source, isAccepted);

        }



        private void OnFriendshipRequested(pUserInfo info)

        {

            var handler = FriendshipRequested;

            if (handler != null) handler(info);

        }



        private void OnFriendUpdated(pUserInfo source, bool isOnline, bool notify)

        {

            var handler = FriendUpdated;

            if (handler != null) handler(source, isOnline, notify);

        }



        private void RemoveChatHistory(long userId)

        {

            lock (_lockObject)

            {

                // Only memory changes; callers decide whether the file is rewritten.
                if (_chatMessages.ContainsKey(userId))

                {

                    _chatMessages.Remove(userId);

                }

            }

        }



        private void DeserializeChatHistory()

        {

            try

            {

                // OpenOrCreate makes a missing file empty, and the length check then leaves the
                // dictionary as it was.
                using (var fs = new FileStream(_chatHistoryFilePath, FileMode.OpenOrCreate))

                {

                    if (fs.Length == 0)

                    {

                        return;

                    }

                    var serializer = new DataContractSerializer(typeof(Dictionary<long, List<ChatMessage>>));

                    // The whole dictionary is replaced by what the file holds.
                    _chatMessages = (Dictionary<long, List<ChatMessage>>)serializer.ReadObject(fs);

                }

            }

            catch (InvalidCastException)

            {

                // After a type mismatch the file is deleted, and the in-memory history stays
                // empty.
                SLogger.LogWarning(SLogger.LogComponents.Friendship, "Format changed. Deleting chat history file");

                File.Delete(_chatHistoryFilePath);

            }

            catch (Exception e)

            {

                // Any other read failure also deletes the file, so one unreadable history means
                // starting from empty.
                File.Delete(_chatHistoryFilePath);

                SLogger.LogException(SLogger.LogComponents.Friendship, e);

            }

        }



        private void SerializeChatHistory()

        {

            try

            {

                // FileMode.Create truncates the file, and the full dictionary is written each
                // time. A failure is only logged, and memory keeps the newer state.
                using (var fs = new FileStream(_chatHistoryFilePath, FileMode.Create))

                {

                    var serializer = new DataContractSerializer(typeof(Dictionary<long, List<ChatMessage>>));

                    serializer.WriteObject(fs, _chatMessages);

                }

            }

            catch (Exception e)

            {

                SLogger.LogException(SLogger.LogComponents.Friendship, e);

            }

        }

    }

}
