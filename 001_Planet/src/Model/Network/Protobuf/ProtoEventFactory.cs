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
        public ProtoEvent Create(pMessage message)
        {
            if (message == null)
            {
                return null;
            }

            switch (message.type)
            {
                case pMessage.Type.PLAYER_MOVE_EVENT:
                    return new EnemyMoveEvent(message);
                case pMessage.Type.PutBlock_Type:
                    return new PutBlockEvent(message);
                case pMessage.Type.CHUNK_DATA_EVENT:
                    return new ChunkDataEvent(message);
                case pMessage.Type.SetupProtocolSucceeded_Type:
                    return new SetupProtocolSucceeded(message);
                case pMessage.Type.SetupProtocolFailed_Type:
                    return new SetupProtocolFailed(message);
                case pMessage.Type.LoginSucceeded_Type:
                    return new LoginSucceeded(message);
                case pMessage.Type.LoginFailed_Type:
                    return new LoginFailed(message);
                case pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT:
                    return new JoinMapSucceeded(message);
                case pMessage.Type.JOIN_MAP_FAILED_EVENT:
                    return new JoinMapFailed(message);
                case pMessage.Type.ACTION_FAILED_EVENT:
                    return new ActionFailedEvent(message);
                case pMessage.Type.HAND_EVENT:
                    return new HandEvent(message);
                case pMessage.Type.PLAYER_UPDATED_EVENT:
                    return new EnemyUpdatedEvent(message);
                case pMessage.Type.PLAYER_REMOVED_EVENT:
                    return new EnemyRemovedEvent(message);
                case pMessage.Type.Ping_Type:
                    return new PingEvent(message);
                case pMessage.Type.RegisterSucceeded_Type:
                    return new RegisterSucceeded(message);
                case pMessage.Type.RegisterFailed_Type:
                    return new RegisterFailed(message);
                case pMessage.Type.Chat_Type:
                    return new ProtoChatEvent(message);
                case pMessage.Type.ChatFailed_Type:
                    return new ProtoChatFailedEvent(message);
                case pMessage.Type.SubscribeChunksFailed_Type:
                    return new SubscribeChunksFailedEvent(message);
                case pMessage.Type.HAND_ACTION_FAILED_EVENT:
                    return new HandActionFailedEvent(message);
                case pMessage.Type.PositionChanged_Type:
                    return new PositionChangedEvent(message);
                case pMessage.Type.PutBlockFailed_Type:
                    return new PutBlockFailedEvent(message);
                case pMessage.Type.PlayerMoveFailed_Type:
                    return new PlayerMoveFailedEvent(message);
                case pMessage.Type.LogoutSucceeded_Type:
                    return new LogoutSucceeded(message);
                case pMessage.Type.RemoteLogout_Type:
                    return new RemoteLogoutEvent(message);
                case pMessage.Type.RestoreSessionSucceeded_Type:
                    return new RestoreSessionSucceededEvent(message);
                case pMessage.Type.RestoreSessionFailed_Type:
                    return new RestoreSessionFailedEvent(message);
                case pMessage.Type.user_account_updated_event:
                    return new UserAccountUpdatedEvent(message);
                case pMessage.Type.MapLeft_Type:
                    return new MapLeftEvent(message);
                case pMessage.Type.RentChunksSucceeded_Type:
                    return new RentChunksSucceededEvent(message);
                case pMessage.Type.RentChunksFailed_Type:
                    return new RentChunksFailedEvent(message);
                case pMessage.Type.NotificationMessage_Type:
                    return new NotificationMessageEvent(message);
                case pMessage.Type.PurchaseSucceeded_Type:
                    return new PurchaseSucceededEvent(message);
                case pMessage.Type.PurchaseFailed_Type:
                    return new PurchaseFailedEvent(message);
                case pMessage.Type.CHANGE_SKIN_SUCCEEDED_EVENT:
                    return new ChangeSkinSucceededEvent(message);
                case pMessage.Type.CHANGE_SKIN_FAILED_EVENT:
                    return new ChangeSkinFailedEvent(message);
                case pMessage.Type.CHANGE_NICKNAME_SUCCEEDED_EVENT:
                    return new ChangeNicknameSucceededEvent(message);
                case pMessage.Type.CHANGE_NICKNAME_FAILED_EVENT:
                    return new ChangeNicknameFailedEvent(message);
                case pMessage.Type.UseBlockFailed_Type:
                    return new UseBlockFailedEvent(message);
                case pMessage.Type.TeleportSucceeded_Type:
                    return new TeleportSucceededEvent(message);
                case pMessage.Type.TeleportFailed_Type:
                    return new TeleportFailedEvent(message);
                case pMessage.Type.UpdateTick_Type:
                    return new UpdateTickEvent(message);
                case pMessage.Type.ProductsUpdated_Type:
                    return new ProductsUpdatedEvent(message);
                case pMessage.Type.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT:
                    return new CleanupRentedChunksSucceededEvent(message);
                case pMessage.Type.CLEANUP_RENTED_CHUNKS_FAILED_EVENT:
                    return new CleanupRentedChunksFailedEvent(message);
                case pMessage.Type.EXPLOSION_EVENT:
                    return new ExplosionEvent(message);
                case pMessage.Type.UnsubscribeChunksFailed_Type:
                    return new UnsubscribeChunksFailedEvent(message);
                case pMessage.Type.RewardTaskSucceeded_Type:
                    return new RewardActivitySucceededEvent(message);
                case pMessage.Type.NicknameCorrected_Type:
                    return new NicknameCorrectedEvent(message);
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
                case pMessage.Type.MapRejoined_Type:
                    return new MapRejoinedEvent(message);
                case pMessage.Type.BLOCK_ENTITY_OPENED_EVENT:
                    return new BlockEntityOpenedEvent(message);
                case pMessage.Type.INVENTORY_UPDATED_EVENT:
                    return new InventoryUpdatedEvent(message);
                case pMessage.Type.OpenBlockEntityFailed_Type:
                    return new OpenBlockEntityFailedEvent(message);
                case pMessage.Type.BLOCK_ENTITY_CLOSED_EVENT:
                    return new BlockEntityClosedEvent(message);
                case pMessage.Type.MapEntityRemoved_Type:
                    return new MapEntityRemovedEvent(message);
                case pMessage.Type.MapEntityUpdated_Type:
                    return new MapEntityUpdatedEvent(message);
                case pMessage.Type.PlayerInfoUpdated_Type:
                    return new PlayerInfoUpdatedEvent(message);
                case pMessage.Type.ENTITY_DAMAGED_EVENT:
                    return new EntityDamagedEvent(message);
                case pMessage.Type.weather_updated_event:
                    return new WeatherUpdatedEvent(message);
                case pMessage.Type.BLOCK_ENTITY_UPDATED_EVENT:
                    return new BlockEntityUpdatedEvent(message);
                case pMessage.Type.PickItemFailed_Type:
                    return new PickItemFailedEvent(message);
                case pMessage.Type.PortalStatus_Type:
                    return new PortalStatusEvent(message);
                case pMessage.Type.CRAFTING_SUCCEEDED_EVENT:
                    return new CraftingSucceededEvent(message);
                case pMessage.Type.EXCHANGE_SUCCEEDED_EVENT:
                    return new ExchangeSucceededEvent(message);
                case pMessage.Type.EXCHANGE_FAILED_EVENT:
                    return new ExchangeFailedEvent(message);
                case pMessage.Type.CRAFTING_FAILED_EVENT:
                    return new CraftingFailedEvent(message);
                case pMessage.Type.SetChunkTitleSucceeded_Type:
                    return new SetChunkTitleSucceededEvent(message);
                case pMessage.Type.SetChunkTitleFailed_Type:
                    return new SetChunkTitleFailedEvent(message);
                case pMessage.Type.BONUS_GRANTED_EVENT:
                    return new BonusGrantedEvent(message);
                case pMessage.Type.LEAVE_MAP_FAILED_EVENT:
                    return new LeaveMapFailed(message);
                case pMessage.Type.MoveInventoryItemFailed_Type:
                    return new MoveInventoryItemFailedEvent(message);
                default:
                    SLogger.LogWarning(SLogger.LogComponents.Network, "No event for the message type " + message.type);
                    return null;
            }
        }
    }
}
