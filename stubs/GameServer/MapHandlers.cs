// Stands in for the game's server: joining and leaving the map, chunks, moves, blocks, chat, teleports, rents.
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;
using T = protocol.pMessage.Type;

namespace GameServer
{
    public partial class Session
    {
        // Blocks whose "open" bit (4) flips on use: doors, trapdoors and fence gates, by the client's ids.
        private static readonly HashSet<byte> Openable = new HashSet<byte> { 64, 71, 96, 107, 167, 183, 184, 185, 186, 187, 193, 194, 195, 196, 197 };
        private static readonly HashSet<byte> Doors = new HashSet<byte> { 64, 71, 193, 194, 195, 196, 197 };
        private const byte DoorUpperHalf = 0x10;    // the metadata bit of a door's upper half, as the client's door block sets it

        private static (int X, int Z) Pos(pChunkPosition p) => (p.x, p.z);
        private static pChunkPosition Pos((int X, int Z) c) => new pChunkPosition { x = c.X, z = c.Z };

        private void JoinMap(pJoinMapAction action)
        {
            ActionError? error = Account == null ? Err.NotLoggedIn : Player != null ? Err.DoubleJoin : (ActionError?)null;
            if (error != null)
            {
                Send(Failure(T.JOIN_MAP_ACTION, error.Value));
                return;
            }
            var position = action.chunk_position != null ? _world.SurfacePosition(Pos(action.chunk_position))
                : action.should_restore_last_position && Account.LastPosition != null ? Account.LastPosition
                : _world.SpawnPosition();
            Account.Player = new Player { Position = position };
            Send(Frames.Event(T.JOIN_MAP_SUCCEEDED_EVENT, m => m.join_map_succeeded_event =
                new pJoinMapSucceededEvent { player_info = _world.PlayerInfo(Account), tick = _world.Tick }));
            Broadcast(Frames.Event(T.PLAYER_UPDATED_EVENT, m => m.player_updated_event = _world.PlayerUpdated(Account, true)));
            SendOtherPlayers();
            Send(_world.WeatherEvent());
        }

        private void SendOtherPlayers()
        {
            foreach (var other in _world.OnlineOnMap().Where(a => a != Account))
                Send(Frames.Event(T.PLAYER_UPDATED_EVENT, m => m.player_updated_event = _world.PlayerUpdated(other, true)));
        }

        private void LeaveMap()
        {
            Broadcast(Frames.Event(T.PLAYER_REMOVED_EVENT, m => m.player_removed_event = new pPlayerRemovedEvent { user_id = Account.Id }));
            Account.LastPosition = Player.Position;
            Account.Player = null;
            Send(Frames.Event(T.MAP_LEFT_EVENT, m => m.map_left_event = new pMapLeftEvent()));
        }

        /// <summary>Every action that needs a player on the map.</summary>
        private void OnMapAction(pMessage m)
        {
            ActionError? error = Account == null ? Err.NotLoggedIn : Player == null ? Err.NotOnMap : (ActionError?)null;
            if (error != null)
            {
                var failure = Failure(m.type, error.Value);
                if (failure.player_move_failed_event != null)
                    failure.player_move_failed_event.rollback_position = m.player_move_action?.player_position ?? _world.SpawnPosition();
                Send(failure);
                return;
            }
            switch (m.type)
            {
                case T.LEAVE_MAP_ACTION: LeaveMap(); break;
                case T.SUBSCRIBE_CHUNKS_ACTION: Subscribe(m.subscribe_chunks_action); break;
                case T.UNSUBSCRIBE_CHUNKS_ACTION:
                    foreach (var c in m.unsubscribe_chunks_action.chunk_positions)
                        Player.Subscribed.Remove(Pos(c));
                    break;
                case T.PLAYER_MOVE_ACTION: Move(m.player_move_action); break;
                case T.PUT_BLOCK_ACTION: PutBlock(m.put_block_action); break;
                case T.USE_BLOCK_ACTION: UseBlock(m.use_block_action); break;
                case T.HAND_ACTION: Hand(m.hand_action); break;
                case T.UPDATE_HOTBAR_ACTION: Account.Hotbar = m.update_hotbar_action.hotbar.ToList(); break;
                case T.CHAT_ACTION: Chat(m.chat_action); break;
                case T.TELEPORT_ACTION: Teleport(m.teleport_action); break;
                case T.GET_PORTAL_STATUS_ACTION:
                    Send(Frames.Event(T.PORTAL_STATUS_EVENT, e => e.portal_status_event = new pPortalStatusEvent { is_available = true }));
                    break;
                case T.RENT_CHUNKS_ACTION: RentChunks(m.rent_chunks_action); break;
                case T.SET_CHUNK_TITLE_ACTION: SetChunkTitle(m.set_chunk_title_action); break;
                case T.CLEANUP_RENTED_CHUNKS_ACTION: CleanupRentedChunks(m.cleanup_rented_chunks_action); break;
                case T.RESPAWN_ACTION:
                    Player.Health = Player.Food = World.MaxHealth;
                    Player.Oxygen = World.MaxOxygen;
                    Player.Absorption = 0;
                    Player.BattleTill = 0;
                    Player.HeadInWater = false;
                    Player.Effects.Clear();
                    Player.Position = _world.SpawnPosition();
                    SendPlayerInfo();
                    Broadcast(Frames.Event(T.PLAYER_UPDATED_EVENT, e => e.player_updated_event = _world.PlayerUpdated(Account, false)));
                    break;
                case T.SUICIDE_ACTION:
                    Player.Health = 0;
                    SendPlayerInfo();
                    Broadcast(Frames.Event(T.ENTITY_DAMAGED_EVENT, e => e.entity_damaged_event = new pEntityDamagedEvent
                        { entity_id = Account.Id, attacker_id = Account.Id, isFatal = true, damage_type = (pDamageType)10 }), true);
                    break;
                case T.CLOSE_BLOCK_ENTITY_ACTION:
                    Player.Opened = null;
                    Send(Frames.Event(T.BLOCK_ENTITY_CLOSED_EVENT, e => e.block_entity_closed_event = new pBlockEntityClosedEvent()));
                    break;
                case T.PLAYER_TEST_ACTION:
                    Send(Frames.Event(T.PLAYER_TEST_EVENT, e => e.player_test_event = new pPlayerTestEvent { message = m.player_test_action.message ?? "" }));
                    break;
                case T.PLAYER_ACTIVATED_ACTION:
                    break;
                // The survival actions on items and entities (ItemHandlers.cs).
                case T.OPEN_BLOCK_ENTITY_ACTION:
                case T.MOVE_INVENTORY_ITEM_ACTION:
                case T.CRAFT_ITEM_ACTION:
                case T.CHANGE_ARMOR_ACTION:
                case T.CONSUME_HAND_ITEM_ACTION:
                case T.DROP_ITEM_ACTION:
                case T.PICK_ITEM_ACTION:
                case T.HIT_ENTITY_ACTION:
                case T.APPLY_ITEM_TO_ENTITY_ACTION:
                case T.SHOOT_ACTION:
                case T.FALL_DOWN_ACTION:
                    OnItemAction(m);
                    break;
                case T.APPLY_ITEM_TO_BLOCK_ACTION: ApplyItemToBlock(m.apply_item_to_block_action); break;
                case T.MOVE_PRIVATE_CHEST_ITEM_ACTION:
                    Send(Failure(m.type, Err.InvalidRequest));
                    break;
                default: Send(Failure(m.type, Err.Unsupported)); break;
            }
        }

        private void Subscribe(pSubscribeChunksAction action)
        {
            var wanted = action.chunk_positions.Select(Pos).Where(c => !Player.Subscribed.Contains(c)).Distinct().ToList();
            if (Player.Subscribed.Count + wanted.Count > World.MaxSubscribedChunks)
            {
                var failure = Failure(T.SUBSCRIBE_CHUNKS_ACTION, Err.ChunkLimit);
                failure.subscribe_chunks_failed_event.subscribed_chunks.AddRange(Player.Subscribed.Select(Pos));
                Send(failure);
                return;
            }
            foreach (var c in wanted)
            {
                Player.Subscribed.Add(c);
                Send(Frames.Event(T.CHUNK_DATA_EVENT, m => m.chunk_data_event = _world.ChunkData(c, true)));
                foreach (var e in _world.Entities.Values.Where(e => World.ChunkOf(e.Position) == c))
                    Send(_world.EntityUpdated(e));
            }
        }

        private void Move(pPlayerMoveAction action)
        {
            if (action.player_position?.chunk_position == null)
            {
                var failure = Failure(T.PLAYER_MOVE_ACTION, Err.InvalidRequest);
                failure.player_move_failed_event.rollback_position = Player.Position;
                Send(failure);
                return;
            }
            Player.Position = Account.LastPosition = action.player_position;
            if (action.bodyContacts != null && action.bodyContacts.head_in_waterSpecified)
                Player.HeadInWater = action.bodyContacts.head_in_water;
            var moved = new pPlayerMoveEvent { user_id = Account.Id, player_position = action.player_position };
            if (action.typeSpecified)
                moved.type = action.type;
            Broadcast(Frames.Event(T.PLAYER_MOVE_EVENT, m => m.player_move_event = moved));
        }

        /// <summary>Checks a block address of a put or use; sends the failure and returns false when it is refused.</summary>
        private bool CheckBlock(T action, pChunkPosition chunk, int index, bool writing)
        {
            var rent = chunk == null ? null : _world.RentOf(Pos(chunk));
            ActionError? error = chunk == null || !Player.Subscribed.Contains(Pos(chunk)) ? Err.NotSubscribed
                : index < 0 || index >= World.BlocksCount ? Err.InvalidBlockIndex
                : writing && rent != null && rent.RenterId != Account.Id ? Err.PrivateChunk : (ActionError?)null;
            if (error != null)
                Send(Failure(action, error.Value));
            return error == null;
        }

        private void SetBlock((int X, int Z) c, int index, byte type, byte metadata)
        {
            _world.SetBlock(c, index, type, metadata);
            Broadcast(Frames.Event(T.PUT_BLOCK_EVENT, m => m.put_block_event = new pPutBlockEvent
                { chunk_position = Pos(c), block_index = index, block_tdl = type | metadata << 16, user_id = Account.Id }), true, c);
        }

        /// <summary>
        /// Places (or, with type 0, digs) one block; everyone holding the chunk sees it, the builder too.
        /// A door's lower half brings its upper half, as the client's door puts it on its own map, and
        /// digging either half clears the other.
        /// In survival a put takes one from the hand's stack, and a dug block falls where it stood as an item.
        /// </summary>
        private void PutBlock(pPutBlockAction action)
        {
            if (!CheckBlock(T.PUT_BLOCK_ACTION, action.chunk_position, action.block_index, true))
                return;
            var c = Pos(action.chunk_position);
            var data = _world.Chunk(c);
            byte type = (byte)(action.block_tdl & 0xFFFF), old = data[action.block_index], oldMetadata = data[World.BlocksCount + action.block_index];
            byte metadata = (byte)((action.block_tdl >> 16) & 0xFF);
            if (_world.Survival && type != World.Air && HandStack.size > 0)
            {
                _sentInventory = (pItemStack[])Account.Inventory.Clone();
                Take(Account.HandSlot, 1);
                SendInventoryChanges();
            }
            SetBlock(c, action.block_index, type, metadata);
            bool top = action.block_index % World.ChunkHeight == World.ChunkHeight - 1;
            if (Doors.Contains(type) && (metadata & DoorUpperHalf) == 0 && !top)
                SetBlock(c, action.block_index + 1, type, (byte)(metadata | DoorUpperHalf));
            int other = action.block_index + ((oldMetadata & DoorUpperHalf) != 0 ? -1 : 1);
            if (type == World.Air && Doors.Contains(old) && other / World.ChunkHeight == action.block_index / World.ChunkHeight && data[other] == old)
                SetBlock(c, other, World.Air, 0);
            if (_world.Survival && type == World.Air && old != World.Air)
                _world.AddEntity(pMapEntityType.ITEM_ENTITY, World.BlockPlace(c, action.block_index), World.Stack(old == World.Grass ? World.Dirt : old, 1));
        }

        /// <summary>A hoe in the hand tills grass or dirt into farmland; anything else is refused.</summary>
        private void ApplyItemToBlock(pApplyItemToBlockAction action)
        {
            if (!CheckBlock(T.APPLY_ITEM_TO_BLOCK_ACTION, action.chunk_position, action.block_index, true))
                return;
            var c = Pos(action.chunk_position);
            byte type = _world.Chunk(c)[action.block_index];
            int hand = Account.Inventory == null ? 0 : HandStack.item.type;
            if (hand < 290 || hand > 294 || (type != World.Grass && type != World.Dirt))
                Send(Failure(T.APPLY_ITEM_TO_BLOCK_ACTION, Err.ApplyItemFailed));
            else
                SetBlock(c, action.block_index, 60, 0);
        }

        private void UseBlock(pUseBlockAction action)
        {
            if (!CheckBlock(T.USE_BLOCK_ACTION, action.chunk_position, action.block_index, false))
                return;
            var c = Pos(action.chunk_position);
            var data = _world.Chunk(c);
            byte type = data[action.block_index];
            if (type == World.Air)
            {
                Send(Failure(T.USE_BLOCK_ACTION, Err.UnusableBlock));
                return;
            }
            if (!Openable.Contains(type))
                return;
            SetBlock(c, action.block_index, type, (byte)(data[World.BlocksCount + action.block_index] ^ 4));
            if (!Doors.Contains(type))
                return;
            int y = action.block_index % World.ChunkHeight;
            foreach (int other in new[] { action.block_index - 1, action.block_index + 1 })
                if (other / World.ChunkHeight == action.block_index / World.ChunkHeight && data[other] == type && (other % World.ChunkHeight) != y)
                    SetBlock(c, other, type, (byte)(data[World.BlocksCount + other] ^ 4));
        }

        private void Hand(pHandAction action)
        {
            if (action.gesture == HandGesture.CHANGE_ITEM)
            {
                if (action.item != null)
                    Player.HandItem = action.item;
                else if (action.item_slotSpecified)
                {
                    Account.HandSlot = action.item_slot;
                    var stack = Account.Inventory != null && action.item_slot >= 0 && action.item_slot < Account.Inventory.Length
                        ? Account.Inventory[action.item_slot] : null;
                    Player.HandItem = stack?.item;
                }
            }
            Broadcast(Frames.Event(T.HAND_EVENT, m => m.hand_event =
                new pHandEvent { user_id = Account.Id, gesture = action.gesture, item = Player.HandItem ?? action.item }));
        }

        /// <summary>Everyone on the map hears it, the speaker too (the client shows its own line from the echo).</summary>
        private void Chat(pChatAction action)
        {
            string text = action.message?.Trim();
            if (string.IsNullOrEmpty(text) || text.Length > World.MaxChat)
            {
                Send(Failure(T.CHAT_ACTION, Err.InvalidChat));
                return;
            }
            Broadcast(Frames.Event(T.CHAT_EVENT, m => m.chat_event = new pChatEvent { user_id = Account.Id, message = text, language = "en" }), true);
        }

        private void Teleport(pTeleportAction action)
        {
            pMapPosition target = null;
            var chunk = Pos(Player.Position.chunk_position);
            if (action.target_user_idSpecified)
            {
                if (_world.Accounts.TryGetValue(action.target_user_id, out var other) && other.Player != null && other.Online != null)
                    target = other.Player.Position;
            }
            else if (action.target_chunk_position != null)
                target = _world.SurfacePosition(Pos(action.target_chunk_position));
            else if (action.portal_directionSpecified)
            {
                // In survival a portal takes a teleport scroll from the inventory.
                if (Account.Inventory != null)
                {
                    int scroll = Array.FindIndex(Account.Inventory, 0, World.InventorySize, s => s.size > 0 && s.item.type == World.TeleportScroll);
                    if (scroll < 0)
                    {
                        Send(Failure(T.TELEPORT_ACTION, Err.NotEnoughItems));
                        return;
                    }
                    _sentInventory = (pItemStack[])Account.Inventory.Clone();
                    Take(scroll, 1);
                    SendInventoryChanges();
                }
                // pDirection: 1 north, 2 west, 3 south, 4 east; a portal leads 64 chunks that way.
                int d = (int)action.portal_direction;
                target = _world.SurfacePosition((chunk.X + (d == 4 ? 64 : d == 2 ? -64 : 0), chunk.Z + (d == 1 ? 64 : d == 3 ? -64 : 0)));
            }
            else
                target = _world.SpawnPosition();    // home
            if (target == null)
            {
                Send(Failure(T.TELEPORT_ACTION, action.target_user_idSpecified ? Err.UserNotFound : Err.InvalidRequest));
                return;
            }
            Player.Position = Account.LastPosition = target;
            Send(Frames.Event(T.TELEPORT_SUCCEEDED_EVENT, m => m.teleport_succeeded_event = new pTeleportSucceededEvent { player_position = target }));
            Broadcast(Frames.Event(T.PLAYER_MOVE_EVENT, m => m.player_move_event =
                new pPlayerMoveEvent { user_id = Account.Id, player_position = target, is_instant = true }));
        }

        private void RentChunks(pRentChunksAction action)
        {
            var chunks = action.chunk_positions.Select(Pos).Distinct().ToList();
            long cost = World.DailyRentPrice * Math.Max(action.days, 0) * chunks.Count;
            ActionError? error = _world.Survival ? Err.ForbiddenRentZone
                : chunks.Count == 0 || action.days <= 0 ? Err.InvalidRequest
                : chunks.Contains(World.SpawnChunk) ? Err.ForbiddenRentZone
                : chunks.Any(c => _world.RentOf(c) is Rent r && r.RenterId != Account.Id) ? Err.PrivateChunk
                : Account.Coins < cost ? Err.InsufficientFunds : (ActionError?)null;
            if (error != null)
            {
                Send(Failure(T.RENT_CHUNKS_ACTION, error.Value));
                return;
            }
            Account.Coins -= cost;
            foreach (var c in chunks)
            {
                var rent = _world.RentOf(c) ?? (_world.Rents[c] = new Rent { RenterId = Account.Id, Until = DateTime.UtcNow });
                rent.Until = rent.Until.AddDays(action.days);
                _world.Changed.Remove(c);
            }
            Send(Frames.Event(T.RENT_CHUNKS_SUCCEEDED_EVENT, m => m.rent_chunks_succeeded_event = new pRentChunksSucceededEvent()));
            SendAccountUpdated();
            foreach (var c in chunks)
                _world.BroadcastChunk(c, false);
        }

        private void SetChunkTitle(pSetChunkTitleAction action)
        {
            var rent = action.chunk_position == null ? null : _world.RentOf(Pos(action.chunk_position));
            ActionError? error = rent == null || rent.RenterId != Account.Id ? Err.NotRenter
                : (action.title ?? "").Length > World.MaxTitle ? Err.TitleTooLong : (ActionError?)null;
            if (error != null)
            {
                Send(Failure(T.SET_CHUNK_TITLE_ACTION, error.Value));
                return;
            }
            rent.Title = action.title ?? "";
            Send(Frames.Event(T.SET_CHUNK_TITLE_SUCCEEDED_EVENT, m => m.set_chunk_title_succeeded_event = new pSetChunkTitleSucceededEvent()));
            SendAccountUpdated();
        }

        /// <summary>Gives up the named rented chunks (all of the player's when none are named), expired ones included, and puts them back to fresh ground.</summary>
        private void CleanupRentedChunks(pCleanupRentedChunksAction action)
        {
            var chunks = action.chunk_positions.Count > 0 ? action.chunk_positions.Select(Pos).Distinct().ToList()
                : _world.Rents.Where(r => r.Value.RenterId == Account.Id).Select(r => r.Key).ToList();
            if (chunks.Any(c => !_world.Rents.TryGetValue(c, out var r) || r.RenterId != Account.Id))
            {
                Send(Failure(T.CLEANUP_RENTED_CHUNKS_ACTION, Err.NotRenter));
                return;
            }
            foreach (var c in chunks)
            {
                _world.Rents.Remove(c);
                _world.ResetChunk(c);
            }
            Send(Frames.Event(T.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT, m => m.cleanup_rented_chunks_succeeded_event = new pCleanupRentedChunksSucceededEvent()));
            SendAccountUpdated();
            foreach (var c in chunks)
                _world.BroadcastChunk(c, true);
        }

        private void SendPlayerInfo() =>
            Send(Frames.Event(T.PLAYER_INFO_UPDATED_EVENT, m => m.player_info_updated_event = new pPlayerInfoUpdatedEvent { player_info = _world.PlayerInfo(Account) }));
    }
}
