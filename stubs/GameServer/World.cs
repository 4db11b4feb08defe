// Stands in for the game's server: everything it keeps in memory (accounts, players, chunks, rents).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using protocol;

namespace GameServer
{
    /// <summary>Named error numbers, written by number so they do not hang on enum member names.</summary>
    public static class Err
    {
        public const ActionError NotLoggedIn = (ActionError)1;         // USER_NOT_LOGGED_IN
        public const ActionError Unsupported = (ActionError)2;         // ACTION_UNSUPPORTED
        public const ActionError InvalidNickname = (ActionError)3;     // INVALID_NICKNAME
        public const ActionError InvalidDeviceId = (ActionError)4;     // INVALID_DEVICE_ID
        public const ActionError BadCredentials = (ActionError)7;      // BAD_CREDENTIALS
        public const ActionError NotOnMap = (ActionError)8;            // MAP_NOT_JOINED
        public const ActionError DoubleJoin = (ActionError)9;          // DOUBLE_JOIN_MAP
        public const ActionError NotSubscribed = (ActionError)12;      // NONSUBSCRIBED_CHUNK
        public const ActionError InvalidChat = (ActionError)15;        // INVALID_CHAT_MESSAGE
        public const ActionError ChunkLimit = (ActionError)16;         // SUBSCRIBED_CHUNKS_LIMIT_REACHED
        public const ActionError Internal = (ActionError)14;           // INTERNAL_SERVER
        public const ActionError InvalidBlockIndex = (ActionError)29;  // INVALID_BLOCK_INDEX
        public const ActionError InsufficientFunds = (ActionError)39;  // INSUFFICIENT_FUNDS
        public const ActionError PrivateChunk = (ActionError)40;       // PRIVATE_CHUNK_RESTRICTION
        public const ActionError Duplicate = (ActionError)42;          // DUPLICATE_TRANSACTION
        public const ActionError UserNotFound = (ActionError)43;       // USER_NOT_FOUND
        public const ActionError ForbiddenRentZone = (ActionError)47;  // FORBIDDEN_RENT_ZONE
        public const ActionError InvalidReceipt = (ActionError)49;     // INVALID_PURCHASE_RECEIPT
        public const ActionError InvalidRequest = (ActionError)51;     // INVALID_REQUEST
        public const ActionError UnusableBlock = (ActionError)54;      // UNUSABLE_BLOCK_USED
        public const ActionError SetupRequired = (ActionError)56;      // PROTOCOL_SETUP_REQUIRED
        public const ActionError DoubleSetup = (ActionError)57;        // DOUBLE_PROTOCOL_SETUP
        public const ActionError EntityNotFound = (ActionError)64;     // ENTITY_NOT_FOUND
        public const ActionError CraftingFailed = (ActionError)66;     // CRAFTING_FAILED
        public const ActionError NotEnoughItems = (ActionError)67;     // NOT_ENOUGH_INVENTORY_ITEMS
        public const ActionError NotEnoughSpace = (ActionError)68;     // NOT_ENOUGH_INVENTORY_SPACE
        public const ActionError SlotConstraint = (ActionError)69;     // INVENTORY_CONSTRAINT_VIOLATION
        public const ActionError VitalStatus = (ActionError)71;        // INVALID_VITAL_STATUS
        public const ActionError FightingNotAllowed = (ActionError)74; // FIGHTING_IS_NOT_ALLOWED
        public const ActionError DuplicateNickname = (ActionError)76;  // DUPLICATE_NICKNAME
        public const ActionError UnknownSkin = (ActionError)81;        // UNKNOWN_STANDARD_SKIN_ID
        public const ActionError TitleTooLong = (ActionError)83;       // CHUNK_TITLE_TOO_LONG
        public const ActionError NotRenter = (ActionError)84;          // IS_NOT_CHUNK_RENTER
        public const ActionError ApplyItemFailed = (ActionError)85;    // APPLY_ITEM_TO_BLOCK_FAILED
        public const ActionError DuplicateTask = (ActionError)86;      // DUPLICATE_TASK_REWARDING
    }

    public class Account
    {
        public long Id;
        public string Nickname;
        public int Skin;
        public long Coins;
        public string DeviceId;
        public string AuthKey;
        public string FacebookId;
        public long SessionSecret;              // 0 when logged out
        public Session Online;                  // the connection logged in as this account, if any
        public Player Player;                   // set while on the map (kept over a dropped connection)
        public pMapPosition LastPosition;
        public List<int> Hotbar = new List<int>();
        public pItemStack[] Inventory;          // survival only: 36 main slots, then helmet, chest, leggings, boots
        public int HandSlot;
        public readonly Dictionary<int, int> Exchanged = new Dictionary<int, int>();   // exchange id -> count
        public readonly HashSet<long> Friends = new HashSet<long>();
        public readonly HashSet<long> IncomingRequests = new HashSet<long>();
        public readonly HashSet<pPayableTaskType> RewardedTasks = new HashSet<pPayableTaskType>();
    }

    public class Player
    {
        public pMapPosition Position;
        public readonly HashSet<(int X, int Z)> Subscribed = new HashSet<(int X, int Z)>();
        public int Health = World.MaxHealth;
        public int Food = World.MaxHealth;
        public int Oxygen = World.MaxOxygen;
        public int Absorption;
        public bool HeadInWater;
        public long BattleTill;                 // tick the battle mode ends at; 0 when not in battle
        public readonly List<pStatusEffect> Effects = new List<pStatusEffect>();
        public pItem HandItem;
        public ((int X, int Z) Chunk, int Index)? Opened;   // the block entity whose window is open
    }

    public class Rent
    {
        public long RenterId;
        public string Title = "";
        public DateTime Until;
    }

    public partial class World
    {
        public const int ChunkHeight = 128;
        public const int BlocksCount = 16 * 16 * ChunkHeight;
        public const int MaxHealth = 20;
        /// <summary>Air under water: one a second, the client showing each as a bubble.</summary>
        public const int MaxOxygen = 10;
        public const int MaxSubscribedChunks = 441;
        public const int MinNickname = 3, MaxNickname = 16, MaxChat = 100, MaxTitle = 32;
        public const long DailyRentPrice = 10, StartCoins = 1000;
        /// <summary>How long a rentable chunk nobody rents keeps its changes, counted from its first change (ms, as changes_ttl).</summary>
        public const long ChangesTtl = 12 * 60 * 60 * 1000;
        public const int InventorySize = 36, ArmorSlots = 4;

        // Block ids as the client's item/block set numbers them (0 air, 1 stone, 2 grass, 3 dirt, 7 bedrock).
        public const byte Air = 0, Stone = 1, Grass = 2, Dirt = 3, Bedrock = 7, Water = 9, Portal = 90;
        public const int TeleportScroll = 6000;
        public const int GroundHeight = 8;      // bedrock at y 0, stone 1-4, dirt 5-6, grass 7
        public static readonly (int X, int Z) SpawnChunk = (16, 16);

        public readonly object Lock = new object();
        public readonly bool Survival;
        public readonly Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
        public readonly Dictionary<(int X, int Z), Rent> Rents = new Dictionary<(int X, int Z), Rent>();
        /// <summary>When each rentable chunk nobody rents was first changed; its changes roll back ChangesTtl later.</summary>
        public readonly Dictionary<(int X, int Z), DateTime> Changed = new Dictionary<(int X, int Z), DateTime>();
        public readonly List<pExchange> Exchanges = new List<pExchange>();
        private readonly Dictionary<(int X, int Z), byte[]> _chunks = new Dictionary<(int X, int Z), byte[]>();
        private readonly Dictionary<(int X, int Z), byte[]> _packed = new Dictionary<(int X, int Z), byte[]>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly Random _random = new Random();
        private long _nextId = 1000;

        public World(bool survival)
        {
            Survival = survival;
            StartSteps();
            // A small store: ExchangeType 1 remove ads, 2 skin pack, 3 skin, 4 item (numbers as on the wire); every id apart from
            // the client's standard skins 0..23, which the client looks an exchange up among first.
            Exchanges.Add(new pExchange { id = 111, key = "RemoveAds", price = 500, type = (ExchangeType)1 });
            // A pack of two skins of its own; the pack, or each skin alone, is bought with coins.
            Exchanges.Add(new pExchange { id = 100, key = "Knights", price = 300, type = (ExchangeType)2 });
            Exchanges.Add(new pExchange { id = 101, key = "Knight", price = 150, type = (ExchangeType)3, parent_id = 100 });
            Exchanges.Add(new pExchange { id = 102, key = "Wizard", price = 150, type = (ExchangeType)3, parent_id = 100 });
            // The store's one item (an id apart from the skins too): teleport scrolls, which a portal takes (the client counts them beside it).
            Exchanges.Add(new pExchange { id = 110, key = "TeleportScroll", price = 50, type = (ExchangeType)4, inventory_item_type = TeleportScroll });
        }

        /// <summary>Server ticks at 20 per second since start.</summary>
        public long Tick => _clock.ElapsedMilliseconds / 50;

        /// <summary>Rewarded tasks each account may do once (type as on the wire: 1 sponsored video, 3 Twitter follow).</summary>
        public readonly List<pPayableTask> Tasks = new List<pPayableTask>
        {
            new pPayableTask { type = (pPayableTaskType)1, reward_coins = 10 },
            new pPayableTask { type = (pPayableTaskType)3, reward_coins = 50 }
        };

        public long NewId() => ++_nextId;

        public long NewSecret() => _random.NextInt64(1, long.MaxValue);

        public string NewKey()
        {
            var bytes = new byte[16];
            _random.NextBytes(bytes);
            return Convert.ToHexString(bytes).ToLowerInvariant();
        }

        public Account FindByNickname(string nickname) =>
            Accounts.Values.FirstOrDefault(a => string.Equals(a.Nickname, nickname, StringComparison.OrdinalIgnoreCase));

        public IEnumerable<Account> OnlineOnMap() => Accounts.Values.Where(a => a.Player != null && a.Online != null);

        // ---- chunks ----

        /// <summary>Index in the chunk payload: y fastest, then z, then x (as the client's TDL parsing reads it).</summary>
        public static int Index(int x, int y, int z) => (x * 16 + z) * ChunkHeight + y;

        /// <summary>Three planes of BlocksCount bytes: type ids, metadata, light. Made on first use; in survival the pond is a chunk west of the spawn, the portal a chunk south.</summary>
        public byte[] Chunk((int X, int Z) pos)
        {
            if (!_chunks.TryGetValue(pos, out var data))
                _chunks[pos] = data = Generate(Survival && pos == (SpawnChunk.X - 1, SpawnChunk.Z), Survival && pos == (SpawnChunk.X, SpawnChunk.Z - 1));
            return data;
        }

        public void ResetChunk((int X, int Z) pos)
        {
            _chunks.Remove(pos);
            _packed.Remove(pos);
            Changed.Remove(pos);
        }

        /// <summary>The time left until the chunk's changes roll back: the whole period while it has none.</summary>
        public long ChangesTtlLeft((int X, int Z) pos) =>
            Changed.TryGetValue(pos, out var at) ? Math.Max(0, ChangesTtl - (long)(DateTime.UtcNow - at).TotalMilliseconds) : ChangesTtl;

        /// <summary>Puts back, as generated, each chunk whose changes are past their time, and sends it to those who hold it.</summary>
        private void RollBackChanges()
        {
            foreach (var pos in Changed.Where(c => ChangesTtlLeft(c.Key) == 0).Select(c => c.Key).ToList())
            {
                ResetChunk(pos);
                BroadcastChunk(pos, true);
            }
        }

        /// <summary>Sends a chunk's state to everyone on the map who holds it.</summary>
        public void BroadcastChunk((int X, int Z) c, bool withBlocks) =>
            ToHolders(c, Frames.Event(pMessage.Type.CHUNK_DATA_EVENT, m => m.chunk_data_event = ChunkData(c, withBlocks)));

        public void SetBlock((int X, int Z) pos, int index, byte type, byte metadata)
        {
            var data = Chunk(pos);
            data[index] = type;
            data[BlocksCount + index] = metadata;
            data[2 * BlocksCount + index] = (byte)(type == Air ? 15 : 0);
            _packed.Remove(pos);
            if (!Survival && pos != SpawnChunk && RentOf(pos) == null && !Changed.ContainsKey(pos))
                Changed[pos] = DateTime.UtcNow;
            BlockChanged(pos, index);
        }

        /// <summary>The gzip of the three planes, as pChunkDataEvent.packed_tdls carries it.</summary>
        public byte[] Packed((int X, int Z) pos)
        {
            if (_packed.TryGetValue(pos, out var packed))
                return packed;
            using (var ms = new MemoryStream())
            {
                using (var gzip = new GZipStream(ms, CompressionLevel.Fastest, true))
                    gzip.Write(Chunk(pos), 0, BlocksCount * 3);
                return _packed[pos] = ms.ToArray();
            }
        }

        /// <summary>Height of the first air block above the ground of column (x, z).</summary>
        public int SurfaceY((int X, int Z) pos, int x, int z)
        {
            var data = Chunk(pos);
            for (int y = ChunkHeight - 1; y >= 0; y--)
                if (data[Index(x, y, z)] != Air)
                    return y + 1;
            return GroundHeight;
        }

        /// <summary>
        /// Flat ground; with a pond, a pool two blocks deep (3 by 3) by the chunk's east side, a head under water in it;
        /// with a portal, two portal blocks in a bedrock frame by the chunk's north side, entered walking south;
        /// their metadata 2 the client reads as east, and it pushes a player who declines back north.
        /// </summary>
        private static byte[] Generate(bool pond, bool portal)
        {
            var data = new byte[BlocksCount * 3];
            for (int x = 0; x < 16; x++)
            for (int z = 0; z < 16; z++)
            for (int y = 0; y < ChunkHeight; y++)
            {
                int i = Index(x, y, z);
                byte type = y == 0 ? Bedrock : y <= 4 ? Stone : y <= 6 ? Dirt : y == 7 ? Grass : Air;
                if (pond && x >= 12 && x <= 14 && z >= 7 && z <= 9 && (y == 6 || y == 7))
                    type = Water;
                if (portal && z == 11 && x >= 7 && x <= 9 && y >= GroundHeight && y <= GroundHeight + 2)
                    type = x == 8 && y < GroundHeight + 2 ? Portal : Bedrock;
                data[i] = type;
                data[BlocksCount + i] = (byte)(type == Portal ? 2 : 0);
                data[2 * BlocksCount + i] = (byte)(type == Air || type == Water || type == Portal ? 15 : 0);
            }
            return data;
        }

        /// <summary>The rent in force on the chunk; an expired one stays in its renter's list until cleaned up or rented again.</summary>
        public Rent RentOf((int X, int Z) pos) =>
            Rents.TryGetValue(pos, out var rent) && rent.Until > DateTime.UtcNow ? rent : null;

        // ---- message parts built from state ----

        public pChunkDataEvent ChunkData((int X, int Z) c, bool withBlocks)
        {
            var rent = RentOf(c);
            var data = new pChunkDataEvent
            {
                chunk_position = new pChunkPosition { x = c.X, z = c.Z }, is_spawn = c == SpawnChunk,
                is_rentable = !Survival && c != SpawnChunk,
                daily_rent_price = DailyRentPrice, permits_pvp = false,
                permits_hostile_mobs = Survival, permits_passive_mobs = true
            };
            if (rent != null)
            {
                data.renter_id = rent.RenterId;
                data.rent_time_left = (long)(rent.Until - DateTime.UtcNow).TotalMilliseconds;
            }
            else if (data.is_rentable)
                data.changes_ttl = ChangesTtlLeft(c);
            if (withBlocks)
                data.packed_tdls = Packed(c);
            return data;
        }

        public pMapPosition SpawnPosition() => SurfacePosition(SpawnChunk);

        public pMapPosition SurfacePosition((int X, int Z) chunk) => new pMapPosition
        {
            chunk_position = new pChunkPosition { x = chunk.X, z = chunk.Z },
            x = 8.5f, y = SurfaceY(chunk, 8, 8), z = 8.5f, yaw = 0, pitch = 0
        };

        public pUserAccountInfo AccountInfo(Account a)
        {
            var info = new pUserAccountInfo { user_id = a.Id, nickname = a.Nickname, skin = a.Skin, coins = a.Coins };
            foreach (var e in a.Exchanged)
                info.exchanged_items.Add(new pExchangedItem { exchange_id = e.Key, count = e.Value });
            info.payable_tasks.AddRange(Tasks.Where(t => !a.RewardedTasks.Contains(t.type)));
            foreach (var r in Rents.Where(r => r.Value.RenterId == a.Id))
                info.rented_chunks.Add(new pRentedChunk
                {
                    position = new pChunkPosition { x = r.Key.X, z = r.Key.Z }, title = r.Value.Title, daily_rent_price = DailyRentPrice,
                    rent_time_left = Math.Max(0, (long)(r.Value.Until - DateTime.UtcNow).TotalMilliseconds)
                });
            return info;
        }

        public static pUserInfo UserInfo(Account a) =>
            new pUserInfo { id = a.Id, nickname = a.Nickname, skin = a.Skin, is_online = a.Online != null };

        public pPlayerInfo PlayerInfo(Account a)
        {
            var info = Stats(a);
            info.position = a.Player.Position;
            info.hand_slot = a.HandSlot;
            info.hotbar.AddRange(a.Hotbar);
            if (Survival)
            {
                // The survival client walks and jumps at the speeds the server gives it.
                info.movement_speed = 6.28;
                info.jump_velocity = 0.42;
                info.inventory = new pInventory();
                info.inventory.item_stacks.AddRange(a.Inventory);
            }
            return info;
        }

        public pPlayerUpdatedEvent PlayerUpdated(Account a, bool isNew) => new pPlayerUpdatedEvent
        {
            user_id = a.Id, player_position = a.Player.Position, player_nickname = a.Nickname,
            player_skin = a.Skin, is_alive = a.Player.Health > 0, is_new = isNew, player_hand_item = a.Player.HandItem,
            armor = a.Inventory == null ? null : new pArmor
            {
                helmet = a.Inventory[InventorySize].item.type, chest = a.Inventory[InventorySize + 1].item.type,
                legging = a.Inventory[InventorySize + 2].item.type, boot = a.Inventory[InventorySize + 3].item.type
            }
        };

        public static pItemStack Stack(int type, int size) =>
            new pItemStack { item = new pItem { type = size > 0 ? type : 0, metadata = 0 }, size = size > 0 ? size : 0 };

        /// <summary>What a new account starts with: creative hotbars hold item ids, survival ones slot numbers.</summary>
        public void GiveStarterKit(Account a)
        {
            if (!Survival)
            {
                a.Hotbar = new List<int> { 1, 2, 3, 4, 5, 17, 20, 50, 58 };
                return;
            }
            a.Hotbar = Enumerable.Range(0, 9).ToList();
            a.Inventory = new pItemStack[InventorySize + ArmorSlots];
            for (int i = 0; i < a.Inventory.Length; i++)
                a.Inventory[i] = Stack(0, 0);
            a.Inventory[0] = Stack(Dirt, 32);
            a.Inventory[1] = Stack(5, 32);     // planks
            a.Inventory[2] = Stack(50, 16);    // torches
            a.Inventory[3] = Stack(58, 1);     // workbench
            a.Inventory[4] = Stack(54, 1);     // chest
            a.Inventory[5] = Stack(61, 1);     // furnace
            a.Inventory[6] = Stack(379, 1);    // brewing stand
            a.Inventory[7] = Stack(260, 4);    // apples
            a.Inventory[8] = Stack(332, 16);   // snowballs
            a.Inventory[9] = Stack(261, 1);    // bow
            a.Inventory[10] = Stack(262, 16);  // arrows
            a.Inventory[11] = Stack(296, 8);   // wheat
            a.Inventory[12] = Stack(306, 1);   // iron helmet
            a.Inventory[13] = Stack(307, 1);   // iron chestplate
            a.Inventory[14] = Stack(367, 2);   // rotten flesh
            a.Inventory[15] = Stack(322, 1);   // golden apple
            a.Inventory[16] = Stack(17, 8);    // logs
            a.Inventory[17] = Stack(4, 16);    // cobblestone
            a.Inventory[18] = Stack(290, 1);   // wooden hoe
            a.Inventory[19] = Stack(TeleportScroll, 1);    // for the portal
        }
    }
}
