// Stands in for the game's server: friend search, requests, replies, cancels and friend chat.
using System;
using System.Linq;
using protocol;
using T = protocol.pMessage.Type;

namespace GameServer
{
    public partial class Session
    {
        private void FindUser(pFindUserAction action)
        {
            if (Account == null)
            {
                Send(Failure(T.FIND_USER_ACTION, Err.NotLoggedIn));
                return;
            }
            var found = new pFindUserSucceededEvent();
            found.result.AddRange(_world.Accounts.Values
                .Where(a => a != Account && a.Nickname.IndexOf(action.nickname ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(a => a.Nickname).Take(20).Select(World.UserInfo));
            Send(Frames.Event(T.FIND_USER_SUCCEEDED_EVENT, m => m.find_user_succeeded_event = found));
        }

        /// <summary>The other account named by a friendship action, or null after sending the failure.</summary>
        private Account Target(T action, long userId)
        {
            if (Account == null)
            {
                Send(Failure(action, Err.NotLoggedIn));
                return null;
            }
            if (userId == Account.Id || !_world.Accounts.TryGetValue(userId, out var target))
            {
                Send(Failure(action, Err.UserNotFound));
                return null;
            }
            return target;
        }

        private void FriendshipRequest(pFriendshipRequestAction action)
        {
            var target = Target(T.FRIENDSHIP_REQUEST_ACTION, action.target_user_id);
            if (target == null)
                return;
            if (Account.Friends.Contains(target.Id) || target.IncomingRequests.Contains(Account.Id))
            {
                Send(Failure(T.FRIENDSHIP_REQUEST_ACTION, Err.Duplicate));
                return;
            }
            target.IncomingRequests.Add(Account.Id);
            target.Online?.Send(Frames.Event(T.FRIENDSHIP_REQUEST_EVENT, m => m.friendship_request_event =
                new pFriendshipRequestEvent { source = World.UserInfo(Account), message = action.message }));
            target.Online?.SendFriendList();
        }

        private void FriendshipReply(pFriendshipReplyAction action)
        {
            var requester = Target(T.FRIENDSHIP_REPLY_ACTION, action.target_user_id);
            if (requester == null)
                return;
            if (!Account.IncomingRequests.Remove(requester.Id))
            {
                Send(Failure(T.FRIENDSHIP_REPLY_ACTION, Err.UserNotFound));
                return;
            }
            if (action.is_accepted)
            {
                Account.Friends.Add(requester.Id);
                requester.Friends.Add(Account.Id);
                requester.IncomingRequests.Remove(Account.Id);
            }
            requester.Online?.Send(Frames.Event(T.FRIENDSHIP_REPLY_EVENT, m => m.friendship_reply_event =
                new pFriendshipReplyEvent { source = World.UserInfo(Account), is_accepted = action.is_accepted }));
            requester.Online?.SendFriendList();
            SendFriendList();
        }

        private void CancelFriendship(pCancelFriendshipAction action)
        {
            var other = Target(T.CANCEL_FRIENDSHIP_ACTION, action.target_user_id);
            if (other == null)
                return;
            bool known = Account.Friends.Remove(other.Id) | other.Friends.Remove(Account.Id)
                | Account.IncomingRequests.Remove(other.Id) | other.IncomingRequests.Remove(Account.Id);
            if (!known)
            {
                Send(Failure(T.CANCEL_FRIENDSHIP_ACTION, Err.UserNotFound));
                return;
            }
            other.Online?.Send(Frames.Event(T.FRIENDSHIP_CANCELLED_EVENT, m => m.friendship_cancelled_event =
                new pFriendshipCancelledEvent { source = World.UserInfo(Account) }));
            other.Online?.SendFriendList();
            SendFriendList();
        }

        /// <summary>Delivered only to a friend who is online; nothing is stored.</summary>
        private void FriendChat(pFriendChatAction action)
        {
            var friend = Target(T.FRIEND_CHAT_ACTION, action.target_user_id);
            if (friend == null)
                return;
            if (!Account.Friends.Contains(friend.Id))
            {
                Send(Failure(T.FRIEND_CHAT_ACTION, Err.UserNotFound));
                return;
            }
            friend.Online?.Send(Frames.Event(T.FRIEND_CHAT_EVENT, m => m.friend_chat_event =
                new pFriendChatEvent { source_user_id = Account.Id, message = action.message ?? "" }));
        }

        /// <summary>Approved friends and the requests waiting for this account's answer.</summary>
        public void SendFriendList()
        {
            if (Account == null)
                return;
            var list = new pFriendListEvent();
            list.approved.AddRange(Account.Friends.Select(id => World.UserInfo(_world.Accounts[id])));
            list.pending.AddRange(Account.IncomingRequests.Select(id => World.UserInfo(_world.Accounts[id])));
            Send(Frames.Event(T.FRIEND_LIST_EVENT, m => m.friend_list_event = list));
        }

        private void NotifyFriendsOnline(bool online)
        {
            var info = World.UserInfo(Account);
            info.is_online = online;
            foreach (var id in Account.Friends)
                _world.Accounts[id].Online?.Send(Frames.Event(T.FRIEND_UPDATED_EVENT, m => m.friend_updated_event =
                    new pFriendUpdatedEvent { source = info, is_online = online }));
        }
    }
}
