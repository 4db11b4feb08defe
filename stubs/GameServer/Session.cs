// Stands in for the game's server: one client connection, its reading loop and the action dispatch.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using protocol;
using T = protocol.pMessage.Type;

namespace GameServer
{
    public partial class Session
    {
        private static int _lastId;
        private readonly World _world;
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly BlockingCollection<byte[]> _outgoing = new BlockingCollection<byte[]>();
        private bool _protocolSet;

        public readonly int Id = Interlocked.Increment(ref _lastId);

        /// <summary>The account this connection is logged in as; null before login and after logout.</summary>
        public Account Account;

        public Session(World world, TcpClient client)
        {
            _world = world;
            _client = client;
            _stream = client.GetStream();
        }

        private Player Player => Account?.Player;

        public void Run()
        {
            Log("connected");
            new Thread(WriteLoop) { IsBackground = true, Name = "writer " + Id }.Start();
            try
            {
                pMessage message;
                while ((message = Frames.Read(_stream)) != null)
                {
                    lock (_world.Lock)
                    {
                        try
                        {
                            Dispatch(message);
                        }
                        catch (Exception e) when (!(e is IOException))
                        {
                            // A malformed action (say, a missing payload) is refused, not fatal.
                            Log("cannot handle " + message.type + ": " + e.Message);
                            Send(Failure(message.type, Err.Internal));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log("connection error: " + e.Message);
            }
            finally
            {
                lock (_world.Lock)
                    Dropped();
                Close();
            }
        }

        public void Send(pMessage message)
        {
            try
            {
                _outgoing.TryAdd(Frames.Encode(message));
            }
            catch (InvalidOperationException)
            {
                // Closed already (two players leaving at once): the connection takes nothing more.
            }
        }

        public void Close()
        {
            _outgoing.CompleteAdding();
            _client.Close();
        }

        private void WriteLoop()
        {
            try
            {
                foreach (var frame in _outgoing.GetConsumingEnumerable())
                    _stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
        }

        private void Log(string text) => Console.WriteLine("[{0}] {1}", Id, text);

        private void Dispatch(pMessage m)
        {
            Log((int)m.type + " " + m.type);
            if (!_protocolSet && m.type != T.SETUP_PROTOCOL_ACTION && m.type != T.PING_ACTION && m.type != T.DISCONNECT_ACTION)
            {
                Send(Failure(m.type, Err.SetupRequired));
                return;
            }
            switch (m.type)
            {
                // connection and account (AccountHandlers.cs)
                case T.SETUP_PROTOCOL_ACTION: SetupProtocol(m.setup_protocol_action); break;
                case T.PING_ACTION: Send(Frames.Event(T.PING_EVENT, e => e.ping_event = new pPingEvent())); break;
                case T.DISCONNECT_ACTION: Close(); break;
                case T.REGISTER_ACTION: Register(m.register_action); break;
                case T.LOGIN_ACTION: Login(m.login_action); break;
                case T.RESTORE_USER_SESSION_ACTION: RestoreSession(m.restore_user_session_action); break;
                case T.LOGOUT_ACTION: Logout(); break;
                case T.CHANGE_NICKNAME_ACTION: ChangeNickname(m.change_nickname_action); break;
                case T.CHANGE_SKIN_ACTION: ChangeSkin(m.change_skin_action); break;
                case T.EXCHANGE_ACTION: Exchange(m.exchange_action); break;
                case T.GOOGLE_PLAY_PURCHASE_ACTION: PurchaseFailed(m.type, m.google_play_purchase_action?.receipt); break;
                case T.APP_STORE_PURCHASE_ACTION: PurchaseFailed(m.type, m.app_store_purchase_action?.receipt); break;
                case T.AMAZON_PURCHASE_ACTION: PurchaseFailed(m.type, m.amazon_purchase_action?.receipt); break;
                case T.REWARD_TASK_ACTION: RewardTask(m.reward_task_action); break;

                // friends (SocialHandlers.cs)
                case T.FIND_USER_ACTION: FindUser(m.find_user_action); break;
                case T.FRIENDSHIP_REQUEST_ACTION: FriendshipRequest(m.friendship_request_action); break;
                case T.FRIENDSHIP_REPLY_ACTION: FriendshipReply(m.friendship_reply_action); break;
                case T.CANCEL_FRIENDSHIP_ACTION: CancelFriendship(m.cancel_friendship_action); break;
                case T.FRIEND_CHAT_ACTION: FriendChat(m.friend_chat_action); break;

                // the map (MapHandlers.cs)
                case T.JOIN_MAP_ACTION: JoinMap(m.join_map_action); break;
                default: OnMapAction(m); break;
            }
        }

        /// <summary>The failure event the client handles for a refused action, or ACTION_FAILED_EVENT.</summary>
        private static pMessage Failure(T action, ActionError e)
        {
            switch (action)
            {
                case T.SETUP_PROTOCOL_ACTION: return Frames.Event(T.SETUP_PROTOCOL_FAILED_EVENT, m => m.setup_protocol_failed_event = new pSetupProtocolFailedEvent { error_code = e });
                case T.LOGIN_ACTION: return Frames.Event(T.LOGIN_FAILED_EVENT, m => m.login_failed_event = new pLoginFailedEvent { error_code = e });
                case T.REGISTER_ACTION: return Frames.Event(T.REGISTER_FAILED_EVENT, m => m.register_failed_event = new pRegisterFailedEvent { error_code = e });
                case T.RESTORE_USER_SESSION_ACTION: return Frames.Event(T.RESTORE_USER_SESSION_FAILED_EVENT, m => m.restore_user_session_failed_event = new pRestoreUserSessionFailedEvent { error_code = e });
                case T.JOIN_MAP_ACTION: return Frames.Event(T.JOIN_MAP_FAILED_EVENT, m => m.join_map_failed_event = new pJoinMapFailedEvent { error_code = e });
                case T.LEAVE_MAP_ACTION: return Frames.Event(T.LEAVE_MAP_FAILED_EVENT, m => m.leave_map_failed_event = new pLeaveMapFailedEvent { error_code = e });
                case T.CHAT_ACTION: return Frames.Event(T.CHAT_FAILED_EVENT, m => m.chat_failed_event = new pChatFailedEvent { error_code = e });
                case T.SUBSCRIBE_CHUNKS_ACTION: return Frames.Event(T.SUBSCRIBE_CHUNKS_FAILED_EVENT, m => m.subscribe_chunks_failed_event = new pSubscribeChunksFailedEvent { error_code = e });
                case T.UNSUBSCRIBE_CHUNKS_ACTION: return Frames.Event(T.UNSUBSCRIBE_CHUNKS_FAILED_EVENT, m => m.unsubscribe_chunks_failed_event = new pUnsubscribeChunksFailedEvent { error_code = e });
                case T.HAND_ACTION: return Frames.Event(T.HAND_ACTION_FAILED_EVENT, m => m.hand_action_failed_event = new pHandActionFailedEvent { error_code = e });
                case T.PUT_BLOCK_ACTION: return Frames.Event(T.PUT_BLOCK_FAILED_EVENT, m => m.put_block_failed_event = new pPutBlockFailedEvent { error_code = e });
                case T.PLAYER_MOVE_ACTION: return Frames.Event(T.PLAYER_MOVE_FAILED_EVENT, m => m.player_move_failed_event = new pPlayerMoveFailedEvent { error_code = e });
                case T.CHANGE_SKIN_ACTION: return Frames.Event(T.CHANGE_SKIN_FAILED_EVENT, m => m.change_skin_failed_event = new pChangeSkinFailedEvent { error_code = e });
                case T.CHANGE_NICKNAME_ACTION: return Frames.Event(T.CHANGE_NICKNAME_FAILED_EVENT, m => m.change_nickname_failed_event = new pChangeNicknameFailedEvent { error_code = e });
                case T.USE_BLOCK_ACTION: return Frames.Event(T.USE_BLOCK_FAILED_EVENT, m => m.use_block_failed_event = new pUseBlockFailedEvent { error_code = e });
                case T.TELEPORT_ACTION: return Frames.Event(T.TELEPORT_FAILED_EVENT, m => m.teleport_failed_event = new pTeleportFailedEvent { error_code = e });
                case T.RENT_CHUNKS_ACTION: return Frames.Event(T.RENT_CHUNKS_FAILED_EVENT, m => m.rent_chunks_failed_event = new pRentChunksFailedEvent { error_code = e });
                case T.SET_CHUNK_TITLE_ACTION: return Frames.Event(T.SET_CHUNK_TITLE_FAILED_EVENT, m => m.set_chunk_title_failed_event = new pSetChunkTitleFailedEvent { error_code = e });
                case T.CLEANUP_RENTED_CHUNKS_ACTION: return Frames.Event(T.CLEANUP_RENTED_CHUNKS_FAILED_EVENT, m => m.cleanup_rented_chunks_failed_event = new pCleanupRentedChunksFailedEvent { error_code = e });
                case T.OPEN_BLOCK_ENTITY_ACTION: return Frames.Event(T.OPEN_BLOCK_ENTITY_FAILED_EVENT, m => m.open_block_entity_failed_event = new pOpenBlockEntityFailedEvent { error_code = e });
                case T.MOVE_INVENTORY_ITEM_ACTION: return Frames.Event(T.MOVE_INVENTORY_ITEM_FAILED_EVENT, m => m.move_inventory_item_failed_event = new pMoveInventoryItemFailedEvent { error_code = e });
                case T.CRAFT_ITEM_ACTION: return Frames.Event(T.CRAFTING_FAILED_EVENT, m => m.crafting_failed_event = new pCraftingFailedEvent { error_code = e });
                case T.EXCHANGE_ACTION: return Frames.Event(T.EXCHANGE_FAILED_EVENT, m => m.exchange_failed_event = new pExchangeFailedEvent { error_code = e });
                case T.PICK_ITEM_ACTION: return Frames.Event(T.PICK_ITEM_FAILED_EVENT, m => m.pick_item_failed_event = new pPickItemFailedEvent { error_code = e });
                case T.GOOGLE_PLAY_PURCHASE_ACTION:
                case T.APP_STORE_PURCHASE_ACTION:
                case T.AMAZON_PURCHASE_ACTION:
                    return Frames.Event(T.PURCHASE_FAILED_EVENT, m => m.purchase_failed_event = new pPurchaseFailedEvent { error_code = e, receipt = "" });
                default: return Frames.Event(T.ACTION_FAILED_EVENT, m => m.action_failed_event = new pActionFailedEvent { error_code = e, action_type = (int)action });
            }
        }

        /// <summary>Sends to every other player on the map (or to all of them with includeSelf).</summary>
        private void Broadcast(pMessage message, bool includeSelf = false, (int X, int Z)? chunk = null)
        {
            foreach (var other in _world.OnlineOnMap())
            {
                if (!includeSelf && other == Account)
                    continue;
                if (chunk.HasValue && !other.Player.Subscribed.Contains(chunk.Value))
                    continue;
                other.Online.Send(message);
            }
        }

        /// <summary>The connection ended: the account stays on the map for a session restore, others see it go.</summary>
        private void Dropped()
        {
            Log("disconnected");
            if (Account == null || Account.Online != this)
                return;
            if (Account.Player != null)
                Broadcast(Frames.Event(T.PLAYER_REMOVED_EVENT, e => e.player_removed_event = new pPlayerRemovedEvent { user_id = Account.Id }));
            Account.Online = null;
            NotifyFriendsOnline(false);
            Account = null;
        }
    }
}
