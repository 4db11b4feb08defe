// A survival game from the main menu, as the host plays it against the server stand-in: the
// toolbox windows, the vital stats and the entities.
using System;
using System.Linq;
using Planet.Controller.Entity;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class SurvivalTests : IDisposable
    {
        /// <summary>
        /// Every window path in these tests is built by appending to this prefix, so a change to
        /// the toolbox's place in the scene only needs this constant changed.
        /// </summary>
        private const string Toolbox = "UI Root/Game/Toolbox/";
        private const string Inventory = Toolbox + "SurvivalInventoryWindow/BackgroundInner/";
        /// <summary>
        /// Each test gets its own StandInServer, built before the constructor body runs; its Port
        /// is what StartSurvival connects to, and Dispose releases it after the engine has quit.
        /// </summary>
        private readonly StandInServer _server = new StandInServer(true);
        private HostSession _session;

        /// <summary>
        /// The order matters: the game is left while the engine still runs frames, then the engine
        /// is stopped, then the server is closed, and last the engine is reset for the next test in
        /// the Engine collection.
        /// </summary>
        public void Dispose()
        {
            // Leaving the game releases its windows, which the program's ads tools would call on.
            Quit();
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        private static IPlayerController Player
        {
            // The controller is looked up from the kernel on every read, so no test holds a player
            // reference across a Quit and Join.
            get { return UnityInjector.Kernel.Get<IPlayerController>(); }
        }

        [Fact]
        public void NumberKeyPicksTheHandItemAndAnInventorySlotClickedTakesItsPlace()
        {
            StartSurvival();
            // A number key picks the hotbar slot one below it: Alpha2 is slot 1 here, and in the
            // chest test Alpha5 empties slot 4.
            Do("key Alpha2");
            Assert.True(StartTests.RunUntil(() => Player.CurrentItem.ItemName == "Wood oak planks"));

            Do("key E", "click " + Inventory + "Palette/ScrollView/ItemsGrid/0014");
            // Clicking inventory palette cell 0014 makes slot 14 the current slot, so both the
            // slot index and the item must change.
            Assert.True(StartTests.RunUntil(() => Player.CurrentItemSlot == 14 && Player.CurrentItem.ItemName == "Rotten flesh"));
        }

        [Fact]
        public void InTheSecondGameOfAStartTheCraftWindowCraftsPlanksArmorGoesOnAChestTakesAHeldStackAndADeathShowsTheDeathWindow()
        {
            StartSurvival();
            // Quit followed by Join returns to the main menu and starts a second survival game in
            // the same session.
            Quit();
            Join();
            Do("key E", "click " + Inventory + "Buttons/CraftButton");
            const string list = Toolbox + "CraftWindow/BackgroundInner/CraftRecipesList/ScrollView/Items/";
            // The first click opens the recipe group at row 0000, after which row 0002 of the same
            // list is the planks recipe that the description label is checked against.
            Do("click " + list + "0000:StubBlocks", "click " + list + "0002:StubBlocks:Wood oak planks");
            Assert.Equal("Planks from a log", Label(Toolbox + "CraftWindow/BackgroundInner/CraftDescriptionSection/Label"));
            Do("click " + Toolbox + "CraftWindow/BackgroundInner/CraftButton");
            // After the craft, slot 1 holds 36 and slot 16 holds 7; the chest part of this test
            // later moves those same 36 from slot 1.
            Assert.True(StartTests.RunUntil(() => Count(1) == 36 && Count(16) == 7));
            // The recipe's count is this game's inventory, after the craft too.
            Assert.True(StartTests.RunUntil(() => Label(Toolbox + "CraftWindow/BackgroundInner/CraftButton/0/Background/Count") == "7/1"), HostSession.Dump());

            Do("key Escape", "key E", "click " + Inventory + "Buttons/ArmorButton",
               "click " + Toolbox + "ArmorWindow/BackgroundInner/Palette/ScrollView/ItemsGrid/0000");
            // Clicking the armor palette cell equips it, and the armor value is read from the
            // client's player controller, not from the HUD.
            Assert.True(StartTests.RunUntil(() => Player.ArmorValue == 2));
            Do("key Escape");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/HUD/ArmorStats/0") != null), HostSession.Dump());

            // Out of the spawn zone the chest in hand is put in front and opened; planks held on go in whole.
            Walk(2.5f);
            Do("key Alpha5");
            // At a quarter degree per pixel, 160 pixels tilts the view down by 40 degrees, so the
            // tap lands on the ground in front.
            LookDown(160);
            Tap();
            // The first tap places the chest held in slot 4, leaving that slot empty; the second
            // tap opens it.
            Assert.True(StartTests.RunUntil(() => Count(4) == 0), HostSession.Dump());
            Tap();
            const string palette = Toolbox + "ChestWindow/BackgroundInner/Palette/ScrollView/ItemsGrid/0001";
            Assert.True(StartTests.RunUntil(() => HostSession.Find(palette) != null), HostSession.Dump());
            // Pressing the cell, holding for 0.6 seconds and then releasing moves the whole stack,
            // so slot 1 drops from 36 to 0 and chest slot 0000 shows 36.
            Do("press " + palette);
            Run(0.6f);
            Do("release " + palette);
            Assert.True(StartTests.RunUntil(() => Count(1) == 0 && Label(Toolbox + "ChestWindow/BackgroundInner/RightSection/ChestSlots/0000/Background/Count") == "36"));

            // Escape closes the chest as its own close does, and the server hears of it.
            Do("key Escape");
            GameServer.Account account;
            // Every read or write of _server.World in these tests is done under World.Lock; Single
            // throws if no account, or more than one, has a player.
            lock (_server.World.Lock)
            {
                account = _server.World.Accounts.Values.Single(a => a.Player != null);
            }
            Assert.True(StartTests.RunUntil(() => { lock (_server.World.Lock) { return account.Player.Opened == null; } }));
            // A fall the server counts fatal: the death window tells of it, and Respawn brings the player back whole.
            lock (_server.World.Lock)
            {
                // Damage is dealt on the server side under the lock, and the client only learns of
                // it through the connection, hence the wait that follows.
                _server.World.Damage(account, 20, protocol.pDamageType.FALL, 0);
            }
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/Survival/DieWindow/PositiveButton") != null), HostSession.Dump());
            Do("click UI Root/Game/Survival/DieWindow/PositiveButton");
            Assert.True(StartTests.RunUntil(() => Player.Health == 20 && HostSession.Find("UI Root/Game/HUD/LivesStats") != null), HostSession.Dump());
        }

        [Fact]
        public void FallCostsHealthTheGoldenAppleGivesAbsorptionAndRespawnFromTheGameMenuFacesTheServersWayWithTheKeysBack()
        {
            StartSurvival();
            Walk(2.5f);
            // 360 pixels at a quarter degree each is 90 degrees, so the view points straight down
            // for the pillar.
            LookDown(360);
            // A pillar of six blocks, each put under the feet at the top of a jump.
            for (int i = 0; i < 6; i++)
            {
                _session.Execute("press Space");
                Run(0.3f);
                _session.Execute("release Space");
                // Each block goes in while the jump is at its height, 0.3 seconds after Space is
                // pressed.
                Tap();
            }
            // Dragging up by 360 pixels returns the view to level before walking off the pillar.
            LookDown(-360);
            Walk(1f);
            // The fall from six blocks leaves 17 of 20 health, and the ninth lives sprite, index
            // 8, must show a half.
            Assert.True(StartTests.RunUntil(() => Player.Health == 17 && HostSession.Find("UI Root/Game/HUD/LivesStats/8").GetComponent<UISprite>().spriteName == "life-half"),
                Player.Health + " " + Player.Position);

            // A quarter turn west, where the player will die.
            Do("pointer 640 360", "press Mouse0", "pointer 280 360", "release Mouse0", "pointer 640 360");
            Walk(0.3f);
            // Inventory cell 0015 is put in hand and the inventory closed, so the 2.5 second hold
            // of Mouse0 eats it.
            Do("key E", "click " + Inventory + "Palette/ScrollView/ItemsGrid/0015", "key Escape");
            Run(0.5f);
            Do("press Mouse0");
            Run(2.5f);
            Do("release Mouse0");
            Assert.True(StartTests.RunUntil(() => Player.Absorption == 4 && HostSession.Find("UI Root/Game/HUD/AbsorptionStats/1") != null), HostSession.Dump());

            // The game menu's options open here too, and Escape closes them.
            Do("click UI Root/Game/HUD/TopButtons/MenuButton", "click UI Root/Game/Windows/GameMenu/Content/6.OptionsButton", "key Escape");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/HUD/TopButtons/MenuButton") != null), HostSession.Dump());

            Do("click UI Root/Game/HUD/TopButtons/MenuButton", "click UI Root/Game/Windows/GameMenu/Content/7.RespawnButton",
               "click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
            // The respawn is confirmed in the dialog, and Z of 264 is where the server puts the
            // player back.
            Assert.True(StartTests.RunUntil(() => Player.Health == 20 && Player.Position3I.Z == 264 && HostSession.Find("UI Root/Game/HUD/LivesStats") != null), HostSession.Dump());
            // Died facing west, the player comes back facing the server's north and walks that way.
            Walk(1f);
            Assert.True(StartTests.RunUntil(() => Player.Position3I.Z > 264), Player.Position.ToString());
            Do("key E");
            Assert.True(StartTests.RunUntil(() => HostSession.Find(Toolbox + "SurvivalInventoryWindow") != null), HostSession.Dump());
        }

        [Fact]
        public void APortalTeleportsWithAScrollAndWithoutOneTheStoreSellsOneAndTheWalkGoesOn()
        {
            const string dialog = "UI Root/ModalWindowsPanel/DialogWindow/";
            StartSurvival();
            // The first trip uses the scroll from the kit, and the second has none, so it also
            // goes through the store.
            for (int trip = 0; trip < 2; trip++)
            {
                if (trip == 1)
                {
                    Do("click UI Root/Game/HUD/TopButtons/MenuButton", "click UI Root/Game/Windows/GameMenu/Content/7.RespawnButton", "click " + dialog + "PositiveButton");
                    // After the respawn, X below 300 shows the player is back near the spawn and
                    // away from where the first trip ended.
                    Assert.True(StartTests.RunUntil(() => Player.Position3I.X < 300 && HostSession.Find("UI Root/Game/HUD/LivesStats") != null), HostSession.Dump());
                }

                // Back, south, into the portal, at the engine's pace: the head's block is looked
                // at on each move the player sends.
                _session.Execute("press S");
                // The loop stops as soon as a dialog label appears or after 300 frames; each frame
                // is 1/30 of a second and is followed by a 33 ms sleep, so engine time and wall
                // time stay about equal, roughly ten seconds at most.
                for (int frame = 0; frame < 300 && HostSession.Find(dialog + "WindowLabel") == null; frame++)
                {
                    EngineLoop.Frame(1f / 30f);
                    System.Threading.Thread.Sleep(33);
                }
                _session.Execute("release S");
                if (trip == 1)
                {
                    // The kit's one scroll went on the first trip: the store sells another.
                    Assert.True(StartTests.RunUntil(() => HostSession.Find(dialog + "WindowLabel") != null && Label(dialog + "WindowLabel") == "Not enough teleport scroll"), HostSession.Dump());
                    // The first click accepts the offer to buy, and the second confirms the
                    // purchase in the store window.
                    Do("click " + dialog + "PositiveButton", "click UI Root/ModalWindowsPanel/BuyQuantitativeStoreItemWindow/PositiveButton");
                }

                Assert.True(StartTests.RunUntil(() => HostSession.Find(dialog + "WindowLabel") != null && Label(dialog + "WindowLabel") == "Portal activate confirmation"), "trip " + trip + HostSession.Dump());
                Do("click " + dialog + "PositiveButton");
                // X above 1000 marks arrival at the portal's far end, and the waiting HUD shows
                // the game screen is back.
                Assert.True(StartTests.RunUntil(() => Player.Position3I.X > 1000 && HostSession.Find("UI Root/Game/HUD/LivesStats") != null), HostSession.Dump());
                // Z is recorded after arrival so the walk that follows proves the player can still
                // move there.
                int z = Player.Position3I.Z;
                Walk(1f);
                Assert.True(StartTests.RunUntil(() => Player.Position3I.Z != z), HostSession.Dump());
            }
        }

        [Fact]
        public void MobsAppearAHeldHotbarSlotDropsItsItemsWhichArePickedUpAndASnowballIsThrown()
        {
            StartSurvival();
            // Mobs are only checked for in the dump text, where a line starting with two spaces
            // and "Mobs: " lists them.
            Assert.True(StartTests.RunUntil(() => HostSession.Dump().Contains("  Mobs: ")), HostSession.Dump());

            // Holding hotbar cell 0000 drops its whole stack, so slot 0 goes to 0 and one
            // droppable item appears.
            Do("press UI Root/Game/Toolbox/Hotbar/InnerBackground/0000");
            Run(0.6f);
            Do("release UI Root/Game/Toolbox/Hotbar/InnerBackground/0000");
            Assert.True(StartTests.RunUntil(() => Count(0) == 0 && HostSession.Dump().Contains("  DroppableItems: 1")), HostSession.Dump());

            Walk(0.6f);
            // Walking 0.6 seconds onto the dropped item picks it up again: 32 items are back in
            // slot 0 and the dump no longer lists any droppables.
            Assert.True(StartTests.RunUntil(() => Count(0) == 32 && !HostSession.Dump().Contains("DroppableItems")), HostSession.Dump());

            Do("key Alpha9");
            Run(0.3f);
            // Alpha9 selects slot 8, and each throw takes one snowball, which both the inventory
            // and its hotbar label must show.
            Tap();
            Assert.True(StartTests.RunUntil(() => Count(8) == 15 && Label(Toolbox + "Hotbar/InnerBackground/0008/Background/Count") == "15"), HostSession.Dump());
        }

        [Fact]
        public void EachDrawOfTheBowShootsAnArrow()
        {
            StartSurvival();
            Do("key E", "click " + Inventory + "Palette/ScrollView/ItemsGrid/0009", "key Escape");
            for (int draw = 0; draw < 2; draw++)
            {
                Do("press Mouse0");
                Run(1.5f);
                Do("release Mouse0");
            }
            // Each 1.5 second draw and release must use up one arrow from slot 10.
            Assert.True(StartTests.RunUntil(() => Count(10) == 14), Count(10) + " arrows");
        }

        [Fact]
        public void AnAppleHeldAtFullFoodIsNotEatenWhenTheServersHungerTakesAPointDuringTheHold()
        {
            StartSurvival();
            GameServer.Account account;
            lock (_server.World.Lock)
            {
                account = _server.World.Accounts.Values.Single(a => a.Player != null);
            }
            // The food value is set on the server and sent to the client under the lock, just as
            // the server's own stats updates are.
            void Food(int points)
            {
                lock (_server.World.Lock)
                {
                    account.Player.Food = points;
                    _server.World.SendStats(account);
                }
            }
            Do("key Alpha8", "pointer 640 360");
            // The hold keeps clear of the stand-in's own hunger, a point each twentieth second of its clock.
            Assert.True(StartTests.RunUntil(() => _server.World.Tick / 20 % 20 is > 0 and < 10, 20));
            Food(20);
            Assert.True(StartTests.RunUntil(() => Player.FoodPoints == 20));
            Do("press Mouse0");
            Run(1f);
            // The server's hunger takes a point while the refused apple is still held.
            Food(19);
            Assert.True(StartTests.RunUntil(() => Player.FoodPoints == 19), Player.FoodPoints + " food");
            Run(2.5f);
            Do("release Mouse0");
            // The apple is in slot 7, picked by Alpha8, and its count of 4 must not change while
            // the food is full.
            Assert.Equal(4, Count(7));
        }

        [Fact]
        public void UnderWaterTheOxygenBarShowsAndLosesABubbleASecond()
        {
            StartSurvival();
            // A quarter turn left, then on into the pond a chunk west of the spawn.
            Do("pointer 640 360", "press Mouse0", "pointer 280 360", "release Mouse0", "pointer 640 360");
            Walk(2.5f);
            // Eight full bubbles, the ninth bursting.
            Assert.True(StartTests.RunUntil(() => Player.OxygenValue == 8 && HostSession.Find("UI Root/Game/HUD/OxygenStats/1") != null
                && HostSession.Find("UI Root/Game/HUD/OxygenStats/1").GetComponent<UISprite>().spriteName == "oxygen-half"), Player.OxygenValue + " " + HostSession.Dump());
        }

        private void StartSurvival()
        {
            // Saved preferences are cleared so each game starts from defaults, whatever an earlier
            // test changed.
            PlayerPrefs.DeleteAll();
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            // The tutorial setting is clicked in the Controls options before Play, and Escape then
            // leaves the options.
            Do("click UI Root/MainMenu/MainMenu/Buttons/Options", "click UI Root/Shared/Options/GroupButtons/Controls",
               "click UI Root/Shared/Options/Groups/Controls/EnableTutorial", "key Escape");
            Run(0.3f);
            Join();
        }

        private void Join()
        {
            Do("click UI Root/MainMenu/MainMenu/Buttons/Play", "click UI Root/MainMenu/GameMode/Survival");
            // The game counts as joined when hotbar cell 0008 exists and the loading progress bar
            // is gone; a further second lets the world settle.
            Assert.True(StartTests.RunUntil(() => HostSession.Find(Toolbox + "Hotbar/InnerBackground/0008") != null
                                                  && HostSession.Find("UI Root/Shared/ProgressBar") == null), HostSession.Dump());
            Run(1f);
        }

        private void Quit()
        {
            const string quit = "UI Root/Game/Windows/GameMenu/Content/8.QuitButton";
            // Escape may already open the game menu; if the quit button is not there after half a
            // second, the menu button opens it.
            _session.Execute("key Escape");
            Run(0.5f);
            if (HostSession.Find(quit) == null)
            {
                _session.Execute("click UI Root/Game/HUD/TopButtons/MenuButton");
                Run(0.5f);
            }
            _session.Execute("click " + quit);
            // The result of this wait is not asserted, so Dispose can run Quit without failing the
            // test a second time.
            StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null);
        }

        /// <summary>
        /// Each command once its object is there, with a few frames after it.
        /// </summary>
        private void Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                // Only "click" and "press UI" commands name an object; for "click UI Root/X" the
                // path is "UI Root/X", while "press W" has none.
                string path = command.StartsWith("click ") || command.StartsWith("press UI") ? command.Substring(command.IndexOf(' ') + 1) : null;
                Assert.True(path == null || StartTests.RunUntil(() => HostSession.Find(path) != null), command + "\n" + HostSession.Dump());
                // Execute must return an empty string; any other text fails the assertion and
                // shows what came back.
                Assert.Equal(string.Empty, _session.Execute(command));
                Run(0.2f);
            }
        }

        private static void Run(float seconds)
        {
            // Each frame advances the engine by 1/30 of a second, and 5 ms of real time passes for
            // the server; Run(1f) runs 30 frames, and Run(0.5f) runs 15.
            for (int i = 0; i < seconds * 30; i++)
            {
                EngineLoop.Frame(1f / 30f);
                System.Threading.Thread.Sleep(5);
            }
        }

        private void Walk(float seconds)
        {
            Do("press W");
            Run(seconds);
            Do("release W");
        }

        /// <summary>
        /// A drag down the screen by that many pixels (a quarter degree each) looks down.
        /// </summary>
        private void LookDown(int pixels)
        {
            Do("pointer 640 360", "press Mouse0", "pointer 640 " + (360 - pixels), "release Mouse0", "pointer 640 360");
        }

        private void Tap()
        {
            // Unlike Do, the tap neither waits for an object nor checks Execute's result: the
            // press lasts 0.1 seconds, about three frames, and 0.8 seconds follow it for the
            // action to finish.
            _session.Execute("press Mouse0");
            Run(0.1f);
            _session.Execute("release Mouse0");
            Run(0.8f);
        }

        private static int Count(int slot)
        {
            var stack = Player.InventoryController.Inventory.MainInventory[slot];
            // An empty slot counts as 0, so tests can wait for a stack to be used up without a
            // null check.
            return stack == null ? 0 : stack.StackSize;
        }

        private static string Label(string path)
        {
            var label = HostSession.Find(path);
            // A missing object gives null rather than failing, so Label can be polled inside
            // RunUntil until the window appears.
            return label == null ? null : label.GetComponent<UILabel>().text;
        }
    }
}
