/*
 * Turns a received server message into the event object for its type. A null message gives null at
 * once. Each known type value picks one event class, and that class's constructor takes the whole
 * message. Any other type is logged as a network warning and also gives null. The factory holds no
 * state, so the same type always maps to the same class, and callers must handle a null result for
 * either reason.
 */
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Network.Protobuf.Event.Friendship;
using Planet.Network.Protobuf.Event;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf
{
    /// <summary>
    /// Wraps each server message in the event class for its type. A type the client has no event
    /// for gives null, and is logged.
    /// </summary>
    public class ProtoEventFactory : IProtoEventFactory
    {
        /// <summary>
        /// A new event is built on every call; the switch reads only message.type and hands the
        /// rest of the message to the chosen event's constructor.
        /// </summary>
        public ProtoEvent Create(pMessage message)
        {
            // Checked before the switch because reading message.type on a null message would
            // throw; unlike an unknown type, this path returns without logging.
            if (message == null)
            {
                return null;
            }

            // Each case returns directly, so no case falls through and the order of cases does not
            // change which class is chosen.
            switch (message.type)
            {
                // Player move, update and removal messages map to classes named Enemy rather than
                // Player, while PLAYER_MOVE_FAILED_EVENT and PLAYER_INFO_UPDATED_EVENT further
                // down keep Player in their class names.
                case pMessage.Type.PLAYER_MOVE_EVENT:
                    return new EnemyMoveEvent(message);
                case pMessage.Type.PUT_BLOCK_EVENT:
                    return new PutBlockEvent(message);
                case pMessage.Type.CHUNK_DATA_EVENT:
                    return new ChunkDataEvent(message);
                // Protocol setup, login and map join each come as a succeeded and failed pair of
                // types, and each outcome has its own class rather than one class with a flag.
                case pMessage.Type.SETUP_PROTOCOL_SUCCEEDED_EVENT:
                    return new SetupProtocolSucceeded(message);
                case pMessage.Type.SETUP_PROTOCOL_FAILED_EVENT:
                    return new SetupProtocolFailed(message);
                case pMessage.Type.LOGIN_SUCCEEDED_EVENT:
                    return new LoginSucceeded(message);
                case pMessage.Type.LOGIN_FAILED_EVENT:
                    return new LoginFailed(message);
                case pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT:
                    return new JoinMapSucceeded(message);
                case pMessage.Type.JOIN_MAP_FAILED_EVENT:
                    return new JoinMapFailed(message);
                // This general action failure is a separate type from HAND_ACTION_FAILED_EVENT
                // further down, and each has its own class.
                case pMessage.Type.ACTION_FAILED_EVENT:
                    return new ActionFailedEvent(message);
                case pMessage.Type.HAND_EVENT:
                    return new HandEvent(message);
                case pMessage.Type.PLAYER_UPDATED_EVENT:
                    return new EnemyUpdatedEvent(message);
                case pMessage.Type.PLAYER_REMOVED_EVENT:
                    return new EnemyRemovedEvent(message);
                case pMessage.Type.PING_EVENT:
                    return new PingEvent(message);
                // Registration results follow the same pair pattern as login, with class names
                // that lack the Event suffix.
                case pMessage.Type.REGISTER_SUCCEEDED_EVENT:
                    return new RegisterSucceeded(message);
                case pMessage.Type.REGISTER_FAILED_EVENT:
                    return new RegisterFailed(message);
                // Chat messages and chat failures map to classes with a Proto prefix; friend chat
                // further down has its own type and class.
                case pMessage.Type.CHAT_EVENT:
                    return new ProtoChatEvent(message);
                case pMessage.Type.CHAT_FAILED_EVENT:
                    return new ProtoChatFailedEvent(message);
                // Chunk subscribe failure lands here and unsubscribe failure in a later case;
                // neither has a matching success type in this switch.
                case pMessage.Type.SUBSCRIBE_CHUNKS_FAILED_EVENT:
                    return new SubscribeChunksFailedEvent(message);
                case pMessage.Type.HAND_ACTION_FAILED_EVENT:
                    return new HandActionFailedEvent(message);
                case pMessage.Type.POSITION_CHANGED_EVENT:
                    return new PositionChangedEvent(message);
                case pMessage.Type.PUT_BLOCK_FAILED_EVENT:
                    return new PutBlockFailedEvent(message);
                case pMessage.Type.PLAYER_MOVE_FAILED_EVENT:
                    return new PlayerMoveFailedEvent(message);
                // A remote logout is a separate type from the logout success, and the two get
                // different classes.
                case pMessage.Type.LOGOUT_SUCCEEDED_EVENT:
                    return new LogoutSucceeded(message);
                case pMessage.Type.REMOTE_LOGOUT_EVENT:
                    return new RemoteLogoutEvent(message);
                // Session restore results come as a pair; the class names drop the USER word that
                // the type names carry.
                case pMessage.Type.RESTORE_USER_SESSION_SUCCEEDED_EVENT:
                    return new RestoreSessionSucceededEvent(message);
                case pMessage.Type.RESTORE_USER_SESSION_FAILED_EVENT:
                    return new RestoreSessionFailedEvent(message);
                case pMessage.Type.USER_ACCOUNT_UPDATED_EVENT:
                    return new UserAccountUpdatedEvent(message);
                case pMessage.Type.MAP_LEFT_EVENT:
                    return new MapLeftEvent(message);
                // Chunk rental results map here; the cleanup of rented chunks has its own pair of
                // types further down.
                case pMessage.Type.RENT_CHUNKS_SUCCEEDED_EVENT:
                    return new RentChunksSucceededEvent(message);
                case pMessage.Type.RENT_CHUNKS_FAILED_EVENT:
                    return new RentChunksFailedEvent(message);
                case pMessage.Type.NOTIFICATION_MESSAGE_EVENT:
                    return new NotificationMessageEvent(message);
                // Purchase, skin change and nickname change each come as a succeeded and failed
                // pair.
                case pMessage.Type.PURCHASE_SUCCEEDED_EVENT:
                    return new PurchaseSucceededEvent(message);
                case pMessage.Type.PURCHASE_FAILED_EVENT:
                    return new PurchaseFailedEvent(message);
                case pMessage.Type.CHANGE_SKIN_SUCCEEDED_EVENT:
                    return new ChangeSkinSucceededEvent(message);
                case pMessage.Type.CHANGE_SKIN_FAILED_EVENT:
                    return new ChangeSkinFailedEvent(message);
                case pMessage.Type.CHANGE_NICKNAME_SUCCEEDED_EVENT:
                    return new ChangeNicknameSucceededEvent(message);
                case pMessage.Type.CHANGE_NICKNAME_FAILED_EVENT:
                    return new ChangeNicknameFailedEvent(message);
                // Using a block has only a failure type here, with no success case.
                case pMessage.Type.USE_BLOCK_FAILED_EVENT:
                    return new UseBlockFailedEvent(message);
                // Teleport results follow the succeeded and failed pair pattern.
                case pMessage.Type.TELEPORT_SUCCEEDED_EVENT:
                    return new TeleportSucceededEvent(message);
                case pMessage.Type.TELEPORT_FAILED_EVENT:
                    return new TeleportFailedEvent(message);
                // The tick update and the product list update are single types with no failed
                // counterpart in this switch.
                case pMessage.Type.UPDATE_TICK_EVENT:
                    return new UpdateTickEvent(message);
                case pMessage.Type.PRODUCTS_UPDATED_EVENT:
                    return new ProductsUpdatedEvent(message);
                case pMessage.Type.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT:
                    return new CleanupRentedChunksSucceededEvent(message);
                case pMessage.Type.CLEANUP_RENTED_CHUNKS_FAILED_EVENT:
                    return new CleanupRentedChunksFailedEvent(message);
                case pMessage.Type.EXPLOSION_EVENT:
                    return new ExplosionEvent(message);
                // The unsubscribe failure type is placed apart from the subscribe failure type
                // earlier in the switch.
                case pMessage.Type.UNSUBSCRIBE_CHUNKS_FAILED_EVENT:
                    return new UnsubscribeChunksFailedEvent(message);
                // The task reward type maps to a class named for an activity, not a task.
                case pMessage.Type.REWARD_TASK_SUCCEEDED_EVENT:
                    return new RewardActivitySucceededEvent(message);
                case pMessage.Type.NICKNAME_CORRECTED_EVENT:
                    return new NicknameCorrectedEvent(message);
                // Friend search and the friendship request, reply, cancel, update, list and chat
                // types each map to a class with a matching name.
                case pMessage.Type.FIND_USER_SUCCEEDED_EVENT:
                    return new FindUserSucceededEvent(message);
                case pMessage.Type.FRIENDSHIP_REQUEST_EVENT:
                    return new FriendshipRequestEvent(message);
                case pMessage.Type.FRIENDSHIP_REPLY_EVENT:
                    return new FriendshipReplyEvent(message);
                case pMessage.Type.FRIENDSHIP_CANCELLED_EVENT:
                    return new FriendshipCancelledEvent(message);
                case pMessage.Type.FRIEND_UPDATED_EVENT:
                    return new FriendUpdatedEvent(message);
                case pMessage.Type.FRIEND_LIST_EVENT:
                    return new FriendListEvent(message);
                case pMessage.Type.FRIEND_CHAT_EVENT:
                    return new FriendChatEvent(message);
                case pMessage.Type.MAP_REJOINED_EVENT:
                    return new MapRejoinedEvent(message);
                // Block entity open, update and close each have their own type; opening can fail,
                // with a separate failed type below.
                case pMessage.Type.BLOCK_ENTITY_OPENED_EVENT:
                    return new BlockEntityOpenedEvent(message);
                case pMessage.Type.INVENTORY_UPDATED_EVENT:
                    return new InventoryUpdatedEvent(message);
                case pMessage.Type.OPEN_BLOCK_ENTITY_FAILED_EVENT:
                    return new OpenBlockEntityFailedEvent(message);
                case pMessage.Type.BLOCK_ENTITY_CLOSED_EVENT:
                    return new BlockEntityClosedEvent(message);
                // Map entity removal and update, like the later entity damage type, are single
                // event types with no failed pair.
                case pMessage.Type.MAP_ENTITY_REMOVED_EVENT:
                    return new MapEntityRemovedEvent(message);
                case pMessage.Type.MAP_ENTITY_UPDATED_EVENT:
                    return new MapEntityUpdatedEvent(message);
                case pMessage.Type.PLAYER_INFO_UPDATED_EVENT:
                    return new PlayerInfoUpdatedEvent(message);
                case pMessage.Type.ENTITY_DAMAGED_EVENT:
                    return new EntityDamagedEvent(message);
                case pMessage.Type.WEATHER_UPDATED_EVENT:
                    return new WeatherUpdatedEvent(message);
                case pMessage.Type.BLOCK_ENTITY_UPDATED_EVENT:
                    return new BlockEntityUpdatedEvent(message);
                case pMessage.Type.PICK_ITEM_FAILED_EVENT:
                    return new PickItemFailedEvent(message);
                case pMessage.Type.PORTAL_STATUS_EVENT:
                    return new PortalStatusEvent(message);
                // Crafting success and failure are split by the exchange pair between them; since
                // every case returns on its own, this order has no effect.
                case pMessage.Type.CRAFTING_SUCCEEDED_EVENT:
                    return new CraftingSucceededEvent(message);
                case pMessage.Type.EXCHANGE_SUCCEEDED_EVENT:
                    return new ExchangeSucceededEvent(message);
                case pMessage.Type.EXCHANGE_FAILED_EVENT:
                    return new ExchangeFailedEvent(message);
                case pMessage.Type.CRAFTING_FAILED_EVENT:
                    return new CraftingFailedEvent(message);
                // Chunk title setting follows the succeeded and failed pair pattern.
                case pMessage.Type.SET_CHUNK_TITLE_SUCCEEDED_EVENT:
                    return new SetChunkTitleSucceededEvent(message);
                case pMessage.Type.SET_CHUNK_TITLE_FAILED_EVENT:
                    return new SetChunkTitleFailedEvent(message);
                case pMessage.Type.BONUS_GRANTED_EVENT:
                    return new BonusGrantedEvent(message);
                // Map leave failure maps to LeaveMapFailed without the Event suffix, matching the
                // setup, login, join, register and logout classes above.
                case pMessage.Type.LEAVE_MAP_FAILED_EVENT:
                    return new LeaveMapFailed(message);
                case pMessage.Type.MOVE_INVENTORY_ITEM_FAILED_EVENT:
                    return new MoveInventoryItemFailedEvent(message);
                // Any type without a case is logged with its value under the network component and
                // returns null, so supporting a new type needs a new case above.
                default:
                    SLogger.LogWarning(SLogger.LogComponents.Network, "No event for the message type " + message.type);
                    return null;
            }
        }
    }
}
