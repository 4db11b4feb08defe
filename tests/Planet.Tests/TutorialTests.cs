using System;
using System.Linq;
using Ninject;
using Planet.Controller.Entity;
using Planet.Model.Map;
using Planet.Service.Map;
using Planet.Tools.Map;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The tutorial game, as the host plays it: Play → Survival with the tutorial option on.
    /// </summary>
    [Collection("Engine")]
    public class TutorialTests : IDisposable
    {
        private const string Goal = "UI Root/Game/HUD/Notifications/TopLabel";
        /// <summary>
        /// Path prefix of the craft window, used both from the inventory and after tapping the
        /// crafting table.
        /// </summary>
        private const string Craft = "UI Root/Game/Toolbox/CraftWindow/BackgroundInner/";
        private readonly StandInServer _server = new StandInServer(true);
        private HostSession _session;

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void TheTutorialsTenGoalsFollowInOrderAndItsPortalLeadsToTheSurvivalGame()
        {
            PlayerPrefs.DeleteAll();
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            Click("UI Root/MainMenu/MainMenu/Buttons/Play");
            Click("UI Root/MainMenu/GameMode/Survival");
            Click("UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");

            WaitForGoal("GOAL 1/10");
            // Holding W for 60 frames walks the player forward far enough for the first goal.
            Do("press W", "frames 60", "release W");
            WaitForGoal("GOAL 2/10");
            // Four quarter turns: the player faces where it started.
            for (var i = 0; i < 4; i++)
            {
                // Each drag moves the pointer 360 pixels right from the screen center while Mouse0
                // is held.
                Do("pointer 640 360", "press Mouse0", "frames 2", "pointer 1000 360", "frames 2", "release Mouse0");
            }
            WaitForGoal("GOAL 3/10");
            Do("press Space", "frames 5", "release Space");

            // The tutorial lays its logs on the map alone; its server gives those dug.
            WaitForGoal("GOAL 4/10");
            var map = UnityInjector.Kernel.Get<IMap>();
            var player = UnityInjector.Kernel.Get<IPlayerController>();
            Vector3i feet = player.Position3I;
            // Searches a 25 by 25 square centered on the feet, at foot height, for cells with
            // block id 17 whose cell above has a different id. It keeps the four nearest by
            // squared horizontal distance.
            var logs = Enumerable.Range(-12, 25).SelectMany(x => Enumerable.Range(-12, 25).Select(z => new Vector3i(feet.X + x, feet.Y, feet.Z + z)))
                .Where(cell => map.GetBlockData(cell).Id == 17 && map.GetBlockData(cell + Vector3i.Up).Id != 17)
                .OrderBy(cell => (cell.X - feet.X) * (cell.X - feet.X) + (cell.Z - feet.Z) * (cell.Z - feet.Z)).Take(4).ToList();
            foreach (var log in logs)
            {
                // Removing the blocks through the service meets the goal without aiming input at
                // each block.
                UnityInjector.Kernel.Get<IBlocksProcessService>().RemoveBlockData(log);
            }

            WaitForGoal("GOAL 5/10");
            // No group is given, so the recipe is picked from whatever group the window opens
            // with.
            CraftInInventory(null, "0001:StubBlocks:Wood oak planks", 4);
            WaitForGoal("GOAL 6/10");
            CraftInInventory("Other", "0000:Stick:Stick", 2);
            WaitForGoal("GOAL 7/10");
            CraftInInventory("Blocks", "0001:StubBlocks:Crafting table", 1);

            // Out of the spawn chunk the crafting table is put on the ground ahead, then tapped:
            // its window crafts the ladder.
            WaitForGoal("GOAL 8/10");
            Do("press W", "frames 60", "release W");
            // Dragging the pointer 160 pixels up from the center tilts the view before the press
            // that follows.
            Do("pointer 640 360", "press Mouse0", "frames 2", "pointer 640 200", "frames 2", "release Mouse0", "frames 2");
            Do("press Mouse0", "frames 2", "release Mouse0");
            WaitForGoal("GOAL 9/10");
            Do("press Mouse0", "frames 2", "release Mouse0");
            Assert.True(StartTests.RunUntil(() => HostSession.Find(Craft + "CraftRecipesList/ScrollView/Items/0001:StubBlocks:Ladder") != null));
            // A one-second pause: with a condition that never holds, RunUntil only runs frames for
            // the given time, and its false result is ignored.
            StartTests.RunUntil(() => false, 1);
            Click(Craft + "CraftRecipesList/ScrollView/Items/0001:StubBlocks:Ladder");
            Click(Craft + "CraftButton");

            // Up the stairs the tutorial builds ahead, keeping to the middle of their row, and
            // into the portal at their top.
            WaitForGoal("GOAL 10/10");
            // Opening the table turned Escape's handling on; it asked nothing.
            Assert.Null(HostSession.Find("UI Root/ModalWindowsPanel/DialogWindow"));
            Do("pointer 640 200", "press Mouse0", "frames 2", "pointer 640 360", "frames 2", "release Mouse0");
            // The middle of the player's row is the floor of z plus half a block, so z 7.3 gives
            // 7.5.
            var middle = Mathf.Floor(player.Position.z) + 0.5f;
            // Up to 20 one-frame side steps, A when below the middle and D when above, each
            // followed by 0.3 s of frames, until the player is within 0.2 of the middle.
            for (var step = 0; step < 20 && Mathf.Abs(player.Position.z - middle) > 0.2f; step++)
            {
                var side = player.Position.z < middle ? "A" : "D";
                Do("press " + side, "frames 1", "release " + side);
                StartTests.RunUntil(() => false, 0.3);
            }
            Assert.True(Mathf.Abs(player.Position.z - middle) <= 0.2f, player.Position.ToString());
            Do("press W");
            // The survival game is ready once its hotbar shows the account's first stack.
            Assert.True(StartTests.RunUntil(() =>
            {
                var first = HostSession.Find("UI Root/Game/Toolbox/Hotbar/InnerBackground/0000/Background/Count");
                // The store button and the count label must both exist before the label's text is
                // read.
                return HostSession.Find("UI Root/Game/HUD/TopButtons/StoreButton") != null && first != null && first.GetComponent<UILabel>().text == "32";
            }, 60), HostSession.Dump());
            Do("release W");
        }

        private void CraftInInventory(string group, string recipe, int times)
        {
            // E opens the inventory, whose craft button then opens the craft window.
            Do("key E");
            Click("UI Root/Game/Toolbox/SurvivalInventoryWindow/BackgroundInner/Buttons/CraftButton");
            StartTests.RunUntil(() => false, 1);
            if (group != null)
            {
                Click(Craft + "CraftTypeButtons/" + group);
            }
            Click(Craft + "CraftRecipesList/ScrollView/Items/" + recipe);
            for (var i = 0; i < times; i++)
            {
                Click(Craft + "CraftButton");
                // The tutorial's server answers on the game's worker threads.
                StartTests.RunUntil(() => false, 0.3);
            }
        }

        private static void WaitForGoal(string goal)
        {
            // The first null check keeps the second lookup from failing while the HUD is absent;
            // Contains finds the goal inside the label's longer text.
            Assert.True(StartTests.RunUntil(() => HostSession.Find(Goal) != null && HostSession.Find(Goal).GetComponent<UILabel>().text.Contains(goal), 30), HostSession.Dump());
            // Fifteen frames pass after each goal appears before any more input is sent.
            EngineLoop.Frames(15);
        }

        private void Do(params string[] commands)
        {
            foreach (var command in commands)
            {
                // Any text in Execute's reply fails the test, so a rejected command stops it at
                // that command.
                Assert.Equal(string.Empty, _session.Execute(command));
            }
        }

        private void Click(string path)
        {
            // The wait here is 30 seconds, longer than RunUntil's default of 20.
            Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null, 30), path + "\n" + HostSession.Dump());
            Assert.Equal(string.Empty, _session.Execute("click " + path));
        }
    }
}
