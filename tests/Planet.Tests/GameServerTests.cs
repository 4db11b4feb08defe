// Tests of the game server stand-in's answers that the game's jobs rest on, each heard through the
// client's own network, action and event services, as a player's program joins them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameServer;
using Planet.Controller;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject.Interface;
using Xunit;
using Stand = Planet.Tests.NetworkTests.Stand;

namespace Planet.Tests
{
    /// <summary>
    /// This shares the engine collection, so these tests never overlap with the entity tests.
    /// </summary>
    [Collection("Engine")]
    public class GameServerTests : IDisposable
    {
        private static readonly Vector2i Spawn = new Vector2i(World.SpawnChunk.X, World.SpawnChunk.Z);
        private readonly List<Client> _clients = new List<Client>();
        private StandInServer _server;

        public void Dispose()
        {
            // Clients close before the server so each connection ends from the client side first.
            _clients.ForEach(c => c.Dispose());
            _server?.Dispose();
        }

        [Fact]
        public void PlayersOnTheMapAppearToWhoJoinsLaterAndTheirMovesAndLeavingReachThem()
        {
            Client alice = Join(false);
            Client bob = Join(false);
            var joined = new List<long>();
            var moved = new List<long>();
            var removed = new List<long>();
            bob.Events.EnemyJoined += info => joined.Add(info.Id);
            bob.Events.EnemyMoved += (id, position, instant, type) => moved.Add(id);
            bob.Events.EnemyRemoved += id => removed.Add(id);
            // Bob joins after Alice. She must still reach him as an enemy that joined.
            bob.Pump(() => joined.Contains(alice.Id));

            alice.Actions.PlayerMoveAction(Spawn, new Vector3(9.5f, 8, 8.5f), 0, 0, 1, null, null, 0);
            bob.Pump(() => moved.Contains(alice.Id));
            alice.Actions.LeaveMapAction();
            bob.Pump(() => removed.Contains(alice.Id));
        }

        [Fact]
        public void MobIsHitToDeathAndWhatItLeavesIsPickedUp()
        {
            Client player = Join(true);
            var entities = new Dictionary<long, pMapEntity>();
            var hits = new List<bool>();
            var removed = new List<long>();
            long pickedBy = 0;
            player.Events.MapEntityUpdated += e => entities[e.entity.entity_id] = e.entity;
            player.Actions.SubscribeChunksAction(new List<Vector2i> { Spawn });
            // The wait lasts until the subscribed spawn chunk reports some entity other than an
            // item drop, which is taken to be the mob.
            player.Pump(() => entities.Values.Any(e => e.type != pMapEntityType.ITEM_ENTITY));
            pMapEntity mob = entities.Values.First(e => e.type != pMapEntityType.ITEM_ENTITY);
            // A hit counts as true only if it is fatal, on this mob, and by this player. The later
            // assert therefore expects the mob to die on exactly the third hit.
            player.Events.EntityDamaged += (id, attacker, fatal, type) => hits.Add(fatal && id == mob.entity_id && attacker == player.Id);
            player.Events.MapEntityRemoved += removed.Add;
            player.Events.ItemPickedUp += (id, by) => pickedBy = by;

            // All three hits are sent at once. Their order, not any waiting, decides which one is
            // fatal.
            for (int i = 0; i < 3; i++)
            {
                player.Actions.HitEntityAction(mob.entity_id, Spawn);
            }
            player.Pump(() => removed.Contains(mob.entity_id) && entities.Values.Any(e => e.type == pMapEntityType.ITEM_ENTITY));
            Assert.Equal(new[] { false, false, true }, hits);

            pMapEntity drop = entities.Values.Single(e => e.type == pMapEntityType.ITEM_ENTITY);
            // The inventory is built before the pick so its handler is subscribed when the
            // pickup's update arrives.
            IPlayerInventoryController inventory = player.Inventory();
            player.Actions.PickItemAction(drop.entity_id, Spawn);
            player.Pump(() => pickedBy == player.Id);
            // Exactly one item of the drop's type must end up in the inventory.
            Assert.Equal(1, inventory.GetItemCount((short)drop.item_entity.item_stack.item.type));
        }

        [Fact]
        public void CraftingTakesTheIngredientsAndFailsWithoutThem()
        {
            Client player = Join(true);
            // The inventory is built before crafting, so the craft's inventory updates reach it.
            IPlayerInventoryController inventory = player.Inventory();
            bool succeeded = false;
            ActionError? failed = null;
            player.Events.CraftingSucceeded += () => succeeded = true;
            player.Events.CraftingFailed += error => failed = error;

            player.Actions.CraftItemAction(2);      // sticks from two planks
            player.Pump(() => succeeded);
            Assert.Equal(30, inventory.GetItemCount(5));
            Assert.Equal(4, inventory.GetItemCount(280));

            player.Actions.CraftItemAction(4);      // torches want coal too
            player.Pump(() => failed != null);
            Assert.Equal(ActionError.NOT_ENOUGH_INVENTORY_ITEMS, failed);
            // A failed craft must leave the count of 280 where the successful one put it.
            Assert.Equal(4, inventory.GetItemCount(280));
        }

        [Fact]
        public void ChestKeepsWhatIsPutInIt()
        {
            Client player = Join(true);
            var place = new Vector3i(3, 8, 3);
            pBlockEntity opened = null, updated = null;
            ActionError? failed = null;
            player.Events.BlockEntityOpened += e => opened = e;
            player.Events.BlockEntityUpdated += e => updated = e;
            player.Events.MoveInventoryItemFailed += error => failed = error;
            player.Actions.SubscribeChunksAction(new List<Vector2i> { Spawn });
            player.Actions.PutBlockAction(place, Spawn, 54, 0);
            player.Actions.OpenEntityAction(place, Spawn);
            player.Pump(() => opened != null);

            var chest = new ChestTileEntity(new Items());
            chest.Initialize(opened);
            player.Actions.MoveInventoryItemAction(Spawn, place, 1, 5, 10, false);
            player.Pump(() => updated != null);
            chest.Initialize(updated);
            Assert.Equal(10, chest[0].StackSize);

            player.Actions.CloseEntityAction(place, Spawn);
            // Clearing opened makes the wait below see the new open event rather than the first
            // one.
            opened = null;
            player.Actions.OpenEntityAction(place, Spawn);
            player.Pump(() => opened != null);
            chest.Initialize(opened);
            Assert.Equal(10, chest[0].StackSize);

            // This move must fail on the count, with the error saying there are not enough items.
            player.Actions.MoveInventoryItemAction(Spawn, place, 0, 5, 11, true);
            player.Pump(() => failed != null);
            Assert.Equal(ActionError.NOT_ENOUGH_INVENTORY_ITEMS, failed);
        }

        [Fact]
        public void FallEatingAndHomeChangeThePlayerAndTheWeatherReachesIt()
        {
            Client player = Join(true);
            pWeatherState? weather = null;
            pPlayerInfo info = null;
            pMapPosition home = null;
            player.Events.WeatherUpdated += state => weather = state;
            player.Events.UpdatePlayerInfo += i => info = i;
            player.Events.TeleportSucceeded += position => home = position;
            // Weather comes from the server without being asked. Waiting for it first also makes
            // sure the join has settled.
            player.Pump(() => weather != null);

            player.Actions.FallAction(7, Spawn, new Vector3(8, 8, 8), 0, 0);
            player.Pump(() => info != null && info.health < World.MaxHealth);
            // A fall of 7 must cost exactly 4 health.
            Assert.Equal(World.MaxHealth - 4, info.health);

            player.Actions.HandAction(ActionType.ChangeItem, 14);      // rotten flesh
            player.Actions.ConsumeHandItemAction();
            // info is non-null here because the wait above already needed it.
            player.Pump(() => info.status_effects.status_effects.Count > 0);
            Assert.Equal(pStatusEffectType.HUNGER, info.status_effects.status_effects[0].type);

            player.Actions.TeleportAction(new Vector2i(20, 20), null);
            player.Actions.TeleportAction((Vector2i?)null, null);
            // The first teleport may also report success, so the wait checks for the spawn's x
            // before z is asserted.
            player.Pump(() => home != null && home.chunk_position.x == Spawn.X);
            Assert.Equal(Spawn.Z, home.chunk_position.z);
        }

        [Fact]
        public void ADoorsLowerHalfBringsItsUpperHalfToAnotherPlayerAndDiggingOneHalfClearsBoth()
        {
            Client alice = Join(false);
            Client bob = Join(false);
            // Each entry is (y, block type, block data) in the order Bob hears them.
            var seen = new List<(short, byte, byte)>();
            bool held = false;
            bob.Events.ChunkDataEvent += (position, data) => held = true;
            bob.Events.ModifiedBlock += (block, by) => seen.Add((block.y, block.blockType, block.BlockData));
            bob.Actions.SubscribeChunksAction(new List<Vector2i> { Spawn });
            // Bob must hold the chunk before Alice builds, or the changes to it would not be sent
            // to him.
            bob.Pump(() => held);
            alice.Actions.SubscribeChunksAction(new List<Vector2i> { Spawn });

            // The client's door puts its lower half (here facing 1) through the server, its upper half on its own map.
            alice.Actions.PutBlockAction(new Vector3i(3, 8, 3), Spawn, 64, 1);
            bob.Pump(() => seen.Count == 2);
            alice.Actions.PutBlockAction(new Vector3i(3, 9, 3), Spawn, 0, 0);
            bob.Pump(() => seen.Count == 4);
            // Placing one half reaches Bob as the lower half at y 8 and the upper half at y 9.
            // Clearing the upper half then clears both, upper first.
            Assert.Equal(new[] { ((short)8, (byte)64, (byte)1), ((short)9, (byte)64, (byte)0x11), ((short)9, (byte)0, (byte)0), ((short)8, (byte)0, (byte)0) }, seen);
        }

        [Fact]
        public void AChunkRentedByAnotherPlayerReachesThemRentableWithItsRenter()
        {
            Client alice = Join(false);
            Client bob = Join(false);
            var east = new Vector2i(Spawn.X + 1, Spawn.Z);
            pChunkDataEvent chunk = null;
            bob.Events.ChunkDataEvent += (position, data) => chunk = data;
            bob.Actions.SubscribeChunksAction(new List<Vector2i> { east });
            bob.Pump(() => chunk != null);

            alice.Actions.RentChunks(1, new List<Vector2i> { east });
            // chunk is replaced by each chunk event. The wait lasts until one names Alice as
            // renter.
            bob.Pump(() => chunk.renter_id == alice.Id);
            Assert.True(chunk.is_rentable);
        }

        [Fact]
        public void APortalTeleportTakesATeleportScrollAndFailsWithoutOne()
        {
            Client player = Join(true);
            IPlayerInventoryController inventory = player.Inventory();
            pMapPosition arrived = null;
            ActionError? failed = null;
            player.Events.TeleportSucceeded += position => arrived = position;
            player.Events.TeleportFailed += error => failed = error;
            // The join gives exactly one teleport scroll. The first portal teleport uses it up and
            // the second fails.
            Assert.Equal(1, inventory.GetItemCount(World.TeleportScroll));

            player.Actions.TeleportAction(pDirection.EAST);
            player.Pump(() => arrived != null);
            // A teleport east lands 64 chunks east of spawn.
            Assert.Equal(Spawn.X + 64, arrived.chunk_position.x);
            Assert.Equal(0, inventory.GetItemCount(World.TeleportScroll));

            player.Actions.TeleportAction(pDirection.EAST);
            player.Pump(() => failed != null);
            Assert.Equal(ActionError.NOT_ENOUGH_INVENTORY_ITEMS, failed);
        }

        private Client Join(bool survival)
        {
            // One server serves every Join in a test. Only the first call's survival flag counts.
            _server = _server ?? new StandInServer(survival);
            // A distinct device per client makes each one sign up as its own guest with its own
            // id.
            var client = new Client(_server.Port, "game-server-test-" + _clients.Count);
            _clients.Add(client);
            return client;
        }

        /// <summary>
        /// One player's program: signs up a guest, logs in and joins the map; events are handled one
        /// at a time on the test's thread, as the host's frames would.
        /// </summary>
        private sealed class Client : IDisposable
        {
            public readonly ProcessEventService Events = new ProcessEventService();
            public readonly ProcessActionService Actions;
            public readonly long Id;
            private pPlayerInfo _joined;
            /// <summary>
            /// The network raises events on its own thread. They are only queued here and handled
            /// later in Pump.
            /// </summary>
            private readonly NetworkService _network = new NetworkService(new ProtoEventParser(new ProtoEventFactory()));
            private readonly ConcurrentQueue<ProtoEvent> _received = new ConcurrentQueue<ProtoEvent>();

            public Client(int port, string device)
            {
                var options = Stand.Of<IOptions>(s => s.Values["UniqueIdentifier"] = device);
                // The factory is found by its full name. Passing true makes GetType throw if the
                // type is renamed or moved.
                var actionFactory = (IActionFactory) Activator.CreateInstance(
                    typeof(IActionFactory).Assembly.GetType("Planet.Model.Network.Protobuf.Action.ActionFactory", true), options);
                Actions = new ProcessActionService(actionFactory, new ThreadController());
                Actions.InitializeNetworkService(_network);
                _network.EventReceived += _received.Enqueue;
                _network.Open("127.0.0.1", port);

                pGuestLoginCredentials credentials = null;
                bool loggedIn = false;
                Events.RegisterSucceeded += (facebook, guest) => credentials = guest;
                Events.LoginSucceeded += (account, secret) => loggedIn = true;
                Events.JoinMapSucceeded += (info, tick) => _joined = info;
                // Each step waits for its answer before the next is sent, so the game state always
                // matches the step in progress.
                Actions.SetGameState(GameState.Connect);
                Actions.SetupProtocolAction(1);
                Actions.GuestRegisterAction(device, string.Empty);
                Pump(() => credentials != null);
                // The guest id and key go into the options before LoginAction, which sends them.
                Stand.For(options).Values["UserAuthId"] = Id = credentials.id;
                Stand.For(options).Values["UserAuthKey"] = credentials.auth_key;
                Actions.LoginAction(SessionType.Guest);
                Pump(() => loggedIn);
                Actions.SetGameState(GameState.MainMenu);
                Actions.JoinMapAction(false);
                Pump(() => _joined != null);
                Actions.SetGameState(GameState.OnMap);
            }

            /// <summary>The survival inventory as the game keeps it: made from the join, changed by inventory updates.</summary>
            public IPlayerInventoryController Inventory()
            {
                var items = new Items();
                var inventory = new SurvivalInventoryController(new InventorySurvival());
                // An empty slot (size 0) becomes null, matching how the inventory controller marks
                // free slots.
                inventory.Init(_joined.hotbar, _joined.inventory.item_stacks.Select(s => s.size > 0 ? items.CreateItemStack(s.item.type, (byte)s.size) : null).ToArray());
                Events.InventoryUpdated += (slots, stacks, broken) =>
                {
                    for (int i = 0; i < slots.Count; i++)
                    {
                        // slots and stacks are parallel lists. Entry i of one goes with entry i of
                        // the other.
                        inventory.UpdateInventorySlot(stacks[i].size > 0 ? items.CreateItemStack(stacks[i].item.type, (byte)stacks[i].size) : null, slots[i]);
                    }
                };
                return inventory;
            }

            /// <summary>Handles the server's events until the condition holds.</summary>
            public void Pump(Func<bool> condition)
            {
                // The deadline makes a missing event fail the test after 20 seconds instead of
                // hanging it.
                DateTime deadline = DateTime.UtcNow.AddSeconds(20);
                while (!condition())
                {
                    Assert.True(DateTime.UtcNow < deadline, "timed out waiting for the server");
                    if (_received.TryDequeue(out ProtoEvent protoEvent))
                    {
                        // Only one event is handled per pass, so the condition is checked again
                        // after each.
                        protoEvent.ProcessEvent(Events);
                    }
                    else
                    {
                        // Sleeping when the queue is empty avoids a busy loop while the network
                        // thread fills it.
                        Thread.Sleep(10);
                    }
                }
            }

            public void Dispose()
            {
                _network.Close();
            }
        }

        /// <summary>
        /// Item stacks of plain items by id, for the inventory and chest models.
        /// </summary>
        private sealed class Items : IItemStackFactory
        {
            public ItemStack CreateItemStack(int itemId, byte stackSize = 1, int itemDamage = 0) =>
                new ItemStack(new ItemRawMaterial((short)itemId), stackSize, itemDamage);

            public IList<IReleasable> Release() => null;
        }
    }
}
