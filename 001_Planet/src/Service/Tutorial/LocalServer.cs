using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using Planet.Controller;
using Planet.Model.Craft;
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Network.Protobuf.Event;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    /// <summary>
    /// The tutorial's action service, and its own server inside the client: the actions pass the
    /// game state checks as usual and go to this server instead of the socket. It answers each
    /// from the tutorial world it keeps (flat ground with a tree in every chunk but the spawn one,
    /// made when a chunk is first asked for), the player's inventory and the craft recipes, and
    /// its events reach the event service as the game server's do. While the tutorial runs the
    /// look radius option is the tutorial's own, and RestoreLookRadius puts the player's back.
    /// </summary>
    public class LocalServer : ProcessActionService, ILocalServer
    {
        /// <summary>
        /// The radius the tutorial world is built with, the same one a respawn sets again.
        /// </summary>
        public const int TutorialLookRadius = 3;

        /// <summary>
        /// The top of the ground: the tutorial lays its own blocks one above it.
        /// </summary>
        private const int GroundHeight = 50;

        private const int InventorySize = 36;
        private const int MaxHealth = 20;
        private const int MorningTick = 1000;
        private const byte Air = 0, Stone = 1, Grass = 2, Dirt = 3, Bedrock = 7, Log = 17, Leaves = 18;
        private static readonly Vector2i SpawnChunk = new Vector2i(16, 16);

        private readonly IOptionsService _optionsService;
        private readonly IProcessEventService _processEventService;
        private readonly IProtoEventFactory _protoEventFactory;
        private readonly ICraftRecipesService _craftRecipesService;
        private readonly IMap _map;
        private readonly IThreadController _threadController;
        private readonly Dictionary<Vector2i, byte[]> _chunks = new Dictionary<Vector2i, byte[]>();
        private readonly pItemStack[] _inventory = new pItemStack[InventorySize];
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly object _stateLock = new object();
        private readonly int _savedLookRadius;
        private bool _lookRadiusRestored;

        public LocalServer(IActionFactory actionFactory, IThreadController threadController, IOptionsService optionsService,
            IProcessEventService processEventService, IProtoEventFactory protoEventFactory, ICraftRecipesService craftRecipesService, IMap map)
            : base(actionFactory, threadController)
        {
            _optionsService = optionsService;
            _processEventService = processEventService;
            _protoEventFactory = protoEventFactory;
            _craftRecipesService = craftRecipesService;
            _map = map;
            _threadController = threadController;

            for (int i = 0; i < InventorySize; i++)
            {
                _inventory[i] = Stack(0, 0);
            }

            InitializeNetworkService(this);

            _savedLookRadius = _optionsService.Options.ChunkletLookRadius;
            _optionsService.SetChunkletLookRadius(TutorialLookRadius);
        }

        public event Action<ProtoEvent> EventReceived;

        public event Action<ProtoAction> ActionSent;

        /// <summary>
        /// Never raised: nothing lies between the tutorial and its server.
        /// </summary>
        public event Action<Exception> ConnectionBroken
        {
            add { }
            remove { }
        }

        public event Action Respawn;

        public bool IsOpen
        {
            get { return true; }
        }

        public int TaskToRestart { get; set; }

        public void Open(string host, int port)
        {
        }

        public void Close()
        {
        }

        public void CloseWhenSent()
        {
        }

        public void RestoreLookRadius()
        {
            if (_lookRadiusRestored)
            {
                return;
            }

            _lookRadiusRestored = true;
            _optionsService.SetChunkletLookRadius(_savedLookRadius);
        }

        public new IList<IReleasable> Release()
        {
            RestoreLookRadius();
            EventReceived = null;
            ActionSent = null;
            Respawn = null;
            return base.Release();
        }

        /// <summary>
        /// Answers the action, then reports it sent.
        /// </summary>
        public void SendAction(ProtoAction protoAction)
        {
            pMessage message = protoAction.Msg;
            lock (_stateLock)
            {
                switch (message.type)
                {
                    case pMessage.Type.JOIN_MAP_ACTION:
                        Answer(pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT, m => m.join_map_succeeded_event =
                            new pJoinMapSucceededEvent { player_info = PlayerInfo(), tick = MorningTick + _clock.ElapsedMilliseconds / 50 });
                        break;
                    case pMessage.Type.SUBSCRIBE_CHUNKS_ACTION:
                        foreach (pChunkPosition position in message.subscribe_chunks_action.chunk_positions)
                        {
                            Answer(pMessage.Type.CHUNK_DATA_EVENT, m => m.chunk_data_event = ChunkData(position));
                        }
                        break;
                    case pMessage.Type.PUT_BLOCK_ACTION:
                        PutBlock(message.put_block_action);
                        break;
                    case pMessage.Type.CRAFT_ITEM_ACTION:
                        Craft(message.craft_item_action.recipe_id);
                        break;
                    case pMessage.Type.RESPAWN_ACTION:
                        Answer(pMessage.Type.PLAYER_INFO_UPDATED_EVENT, m => m.player_info_updated_event =
                            new pPlayerInfoUpdatedEvent { player_info = PlayerInfo() });
                        break;
                    case pMessage.Type.LEAVE_MAP_ACTION:
                        Answer(pMessage.Type.MAP_LEFT_EVENT, m => m.map_left_event = new pMapLeftEvent());
                        break;
                }
            }

            if (ActionSent != null)
            {
                ActionSent(protoAction);
            }

            if (message.type == pMessage.Type.RESPAWN_ACTION && Respawn != null)
            {
                Respawn();
            }
        }

        /// <summary>
        /// Hands the event to the event service as the connection hands the server's.
        /// </summary>
        private void Answer(pMessage.Type type, Action<pMessage> fill)
        {
            var message = new pMessage { type = type };
            fill(message);
            ProtoEvent protoEvent = _protoEventFactory.Create(message);

            if (EventReceived != null)
            {
                EventReceived(protoEvent);
            }

            _threadController.AddTask(() => protoEvent.ProcessEvent(_processEventService), protoEvent.EventPriority, protoEvent.TaskType);
        }

        /// <summary>
        /// The player at the middle of the spawn chunk, standing on the ground, in full health;
        /// the hotbar holds the first nine inventory slots.
        /// </summary>
        private pPlayerInfo PlayerInfo()
        {
            var info = new pPlayerInfo
            {
                position = new pMapPosition
                {
                    chunk_position = new pChunkPosition { x = SpawnChunk.X, z = SpawnChunk.Z },
                    x = 8.5f, y = GroundHeight + 1, z = 8.5f
                },
                health = MaxHealth, food_points = MaxHealth, oxygen_points = MaxHealth, hand_slot = 0,
                inventory = new pInventory()
            };
            info.inventory.item_stacks.AddRange(_inventory);
            for (int i = 0; i < 9; i++)
            {
                info.hotbar.Add(i);
            }

            return info;
        }

        private pChunkDataEvent ChunkData(pChunkPosition position)
        {
            byte[] blocks = Blocks(new Vector2i(position.x, position.z));
            using (var stream = new MemoryStream())
            {
                using (var gzip = new GZipOutputStream(stream))
                {
                    gzip.Write(blocks, 0, blocks.Length);
                }

                return new pChunkDataEvent
                {
                    chunk_position = position, is_spawn = position.x == SpawnChunk.X && position.z == SpawnChunk.Z,
                    permits_passive_mobs = true, packed_tdls = stream.ToArray()
                };
            }
        }

        /// <summary>
        /// The chunk's three planes of Chunk.BLOCKS_COUNT bytes (type ids, metadata, light), in the
        /// order the chunk data carries them.
        /// </summary>
        private byte[] Blocks(Vector2i position)
        {
            byte[] blocks;
            if (_chunks.TryGetValue(position, out blocks))
            {
                return blocks;
            }

            blocks = new byte[Chunk.BLOCKS_COUNT * 3];
            for (int x = 0; x < 16; x++)
            {
                for (int z = 0; z < 16; z++)
                {
                    for (int y = 0; y < Chunk.SIZE_Y; y++)
                    {
                        SetBlock(blocks, TDLBlockParser.PackPos(new Vector3i(x, y, z)), y == 0 ? Bedrock
                            : y < GroundHeight - 3 ? Stone : y < GroundHeight ? Dirt : y == GroundHeight ? Grass : Air);
                    }
                }
            }

            if (position != SpawnChunk)
            {
                for (int y = GroundHeight + 1; y <= GroundHeight + 5; y++)
                {
                    SetBlock(blocks, TDLBlockParser.PackPos(new Vector3i(8, y, 8)), y <= GroundHeight + 4 ? Log : Leaves);
                }
            }

            _chunks[position] = blocks;
            return blocks;
        }

        private static void SetBlock(byte[] blocks, int index, byte type)
        {
            blocks[index] = type;
            blocks[Chunk.BLOCKS_COUNT + index] = 0;
            blocks[Chunk.BLOCKS_COUNT * 2 + index] = (byte)(type == Air ? 15 : 0);
        }

        /// <summary>
        /// A put takes the block from the inventory; a dig (air put) gives the block that was
        /// there, as the player's map holds it (the tutorial lays blocks on the map alone).
        /// </summary>
        private void PutBlock(pPutBlockAction action)
        {
            var chunkPosition = new Vector2i(action.chunk_position.x, action.chunk_position.z);
            byte[] blocks = Blocks(chunkPosition);
            byte type = TDLBlockParser.ExtractType(action.block_tdl);
            byte old = _map.GetBlockData(Chunk.ToWorldPosition(chunkPosition, TDLBlockParser.ExtractPosition(action.block_index))).Id;
            if (type == Air ? old == Air : Count(type) == 0)
            {
                return;
            }

            SetBlock(blocks, action.block_index, type);
            blocks[Chunk.BLOCKS_COUNT + action.block_index] = TDLBlockParser.ExtractData(action.block_tdl);
            ChangeInventory(type == Air ? old : type, type == Air ? 1 : -1);
        }

        /// <summary>
        /// Takes the recipe's components from the inventory and gives its result.
        /// </summary>
        private void Craft(int recipeId)
        {
            IRecipe recipe = _craftRecipesService.GetRecipeById(recipeId);
            var needed = new Dictionary<int, int>();
            if (recipe != null)
            {
                foreach (ItemStack component in recipe.Components)
                {
                    int count;
                    needed.TryGetValue(component.Item.Id, out count);
                    needed[component.Item.Id] = count + component.StackSize;
                }
            }

            foreach (KeyValuePair<int, int> component in needed)
            {
                if (Count(component.Key) < component.Value)
                {
                    recipe = null;
                }
            }

            if (recipe == null)
            {
                Answer(pMessage.Type.CRAFTING_FAILED_EVENT, m => m.crafting_failed_event =
                    new pCraftingFailedEvent { error_code = ActionError.CRAFTING_FAILED });
                return;
            }

            foreach (KeyValuePair<int, int> component in needed)
            {
                ChangeInventory(component.Key, -component.Value);
            }

            ChangeInventory(recipe.CraftingResult.Item.Id, recipe.CraftingResult.StackSize);
            Answer(pMessage.Type.CRAFTING_SUCCEEDED_EVENT, m => m.crafting_succeeded_event = new pCraftingSucceededEvent());
        }

        private int Count(int itemId)
        {
            int count = 0;
            foreach (pItemStack stack in _inventory)
            {
                count += stack.item.type == itemId ? stack.size : 0;
            }

            return count;
        }

        /// <summary>
        /// Adds items to the stack of their kind, or else to the first empty slot, or takes them
        /// from the stacks of their kind; the changed slots are sent.
        /// </summary>
        private void ChangeInventory(int itemId, int count)
        {
            var updated = new pInventoryUpdatedEvent();
            for (int slot = 0; slot < InventorySize && count != 0; slot++)
            {
                pItemStack stack = _inventory[slot];
                if (stack.size > 0 && stack.item.type == itemId || count > 0 && stack.size == 0 && Count(itemId) == 0)
                {
                    int size = Math.Max(stack.size + count, 0);
                    count -= size - stack.size;
                    _inventory[slot] = Stack(itemId, size);
                    updated.slot.Add(slot);
                    updated.item_stack.Add(_inventory[slot]);
                }
            }

            Answer(pMessage.Type.INVENTORY_UPDATED_EVENT, m => m.inventory_updated_event = updated);
        }

        private static pItemStack Stack(int itemId, int size)
        {
            return new pItemStack { item = new pItem { type = size > 0 ? itemId : 0, metadata = 0 }, size = size };
        }
    }
}
