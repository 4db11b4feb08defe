using System;
using System.Linq;
using Planet.Controller.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Service.Options;
using Planet.Tools.Map;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// A game from the main menu, as the host plays it against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class GameTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();
        private HostSession _session;

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void ACreativeGameGetsReadyAndQuitToTitleLeavesAMenuFromWhichTheNextJoinGetsReady()
        {
            PlayerPrefs.DeleteAll();
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            var chunkletObjects = new int[2];
            for (int join = 0; join < 2; join++)
            {
                Join();
                StartTests.RunUntil(() => false, 1);
                chunkletObjects[join] = HostSession.Find("Map").transform.childCount;
                // Each game shows the one sky's twenty clouds.
                Assert.Equal(20, HostSession.Find("Sky/Clouds").transform.childCount);

                Click("UI Root/Game/HUD/TopButtons/MenuButton");
                Click("UI Root/Game/Windows/GameMenu/Content/8.QuitButton");
                Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null
                                                      && HostSession.Find("UI Root/Shared/Spinner") == null), HostSession.Dump());
            }
            // The next game takes up the chunklet objects the first one left.
            Assert.True(chunkletObjects[1] < chunkletObjects[0] * 3 / 2, chunkletObjects[0] + " then " + chunkletObjects[1]);
            // The games leave no HUD behind, and one player object between them.
            Assert.Null(HostSession.Find("UI Root/Game/HUD/Notifications"));
            Assert.Equal(1, EngineLoop.GetRootGameObjects().Count(root => root.name == "Player"));
        }

        [Fact]
        public void TheGameMenusOptionsApplyAtOnceEscapeClosesThemAndTheMainMenusOptionsStayWhole()
        {
            const string options = "UI Root/Shared/Options/";
            PlayerPrefs.DeleteAll();
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            // The main menu's options, opened once before the game, answer after it too.
            Click("UI Root/MainMenu/MainMenu/Buttons/Options");
            _session.Execute("key Escape");
            Join();
            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/6.OptionsButton");
            Click(options + "GroupButtons/GraphicsAndSound");
            Click(options + "Groups/GraphicsAndSound/DisableNight");
            Assert.NotNull(HostSession.Find("Sky/Sun"));
            _session.Execute("key Escape");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("Sky/Sun") == null && HostSession.Find("UI Root/Game/HUD/TopButtons/MenuButton") != null), HostSession.Dump());
            Assert.Null(HostSession.Find("UI Root/Game/Windows/GameMenu"));

            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/8.QuitButton");
            Click("UI Root/MainMenu/MainMenu/Buttons/Options");
            Click(options + "GroupButtons/GraphicsAndSound");
            Click(options + "Groups/GraphicsAndSound/DisableNight");
            var settings = UnityInjector.Kernel.Get<IOptionsService>().Options;
            Assert.False(settings.DisableNight);
            // The creative screen's tutorial switch is off in the game alone.
            bool tutorial = settings.TutorialEnabled;
            Click(options + "GroupButtons/Controls");
            Click(options + "Groups/Controls/EnableTutorial");
            Assert.NotEqual(tutorial, settings.TutorialEnabled);
        }

        [Fact]
        public void F1TogglesTheHelpF2TheStoreTurningChangesTheDirectionADoubleClickHidesTheDebugPanelAndEscapeClosesThePlayersListAlone()
        {
            const string help = "UI Root/MainMenu/ControlsHelp";
            const string playersList = "UI Root/Game/Windows/PlayersListWindow";
            JoinCreative();
            _session.Execute("key F1");
            Assert.True(StartTests.RunUntil(() => HostSession.Find(help) != null), HostSession.Dump());
            _session.Execute("key F1");
            Assert.True(StartTests.RunUntil(() => HostSession.Find(help) == null), HostSession.Dump());
            // F2 opens the store over the game and closes it again.
            _session.Execute("key F2");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Shared/Store") != null && HostSession.Find("UI Root/Game/HUD/TopButtons") == null), HostSession.Dump());
            _session.Execute("key F2");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Shared/Store") == null && HostSession.Find("UI Root/Game/HUD/TopButtons") != null), HostSession.Dump());

            Input("pointer 100 360", 0f, "press Mouse0");
            for (int x = 160; x < 700; x += 60)
            {
                Input("pointer " + x + " 360", 0.05f, "pointer " + x + " 360");
            }
            Input("release Mouse0", 0f, "pointer 640 360");
            Assert.True(StartTests.RunUntil(() => Label("UI Root/Game/HUD/PositionInfo/Direction/Label") != "North"), HostSession.Dump());

            // A double click on the debug panel hides it.
            Assert.Equal(string.Empty, _session.Execute("dclick UI Root/Game/Toolbox/DebugPanel/ColliderWidget"));
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/Toolbox/DebugPanel/Background").GetComponent<UIWidget>().color.a == 0f), HostSession.Dump());

            // Escape closes the list without opening the game menu, and the list stays closed
            // when the options opened after it close.
            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/5.PlayersListButton");
            Assert.True(StartTests.RunUntil(() => HostSession.Find(playersList) != null), HostSession.Dump());
            _session.Execute("key Escape");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/HUD/TopButtons/MenuButton") != null), HostSession.Dump());
            Assert.Null(HostSession.Find("UI Root/Game/Windows/GameMenu"));
            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/6.OptionsButton");
            _session.Execute("key Escape");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/HUD/TopButtons/MenuButton") != null), HostSession.Dump());
            Assert.Null(HostSession.Find(playersList));
        }

        private void JoinCreative()
        {
            PlayerPrefs.DeleteAll();
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            Join();
        }

        /// <summary>
        /// From the main menu into a creative game, until it is ready: the progress bar is gone and
        /// the hotbar holds its buttons.
        /// </summary>
        private void Join()
        {
            Click("UI Root/MainMenu/MainMenu/Buttons/Play");
            Click("UI Root/MainMenu/GameMode/Creative");
            Click("UI Root/MainMenu/MapSelect/List/Original");
            Click("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/Toolbox/Hotbar/InnerBackground/0008") != null
                                                  && HostSession.Find("UI Root/Shared/ProgressBar") == null), HostSession.Dump());
        }

        [Fact]
        public void InACreativeGameTheWorldIsBuiltAHeldKeyWalksATeleportNearbyKeepsItsChunksATapPutsABlockAndAHoldDigsItOut()
        {
            JoinCreative();
            Assert.True(StartTests.RunUntil(() => WorldVertices() > 0), HostSession.Dump());

            // Out of the spawn chunk, where nothing may be built.
            string position = Label("UI Root/Game/HUD/PositionInfo/PositionLabel");
            Input("press W", 3f, "release W");
            Assert.NotEqual(position, Label("UI Root/Game/HUD/PositionInfo/PositionLabel"));
            Assert.Equal("17", Label("UI Root/Game/HUD/PositionInfo/Position/LabelZ"));

            // The map's teleport to the loaded chunk east: what is built there counts on the server.
            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/4.Map");
            _session.Execute("type UI Root/Shared/MapWindow/BackgroundInner/Coordinates/X 17");
            Click("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/HUD/TopButtons/MenuButton") != null
                                                  && Label("UI Root/Game/HUD/PositionInfo/Position/LabelX") == "17"), HostSession.Dump());
            int serverBlocks = ServerBlocks();

            // Looks down at the ground ahead, then taps it and holds on what was put:
            // each changes the world's meshes once the server confirms it.
            Input("pointer 640 360", 0f, "press Mouse0");
            Input("pointer 640 280", 0.2f, "pointer 640 200");
            Input("release Mouse0", 0.2f, "pointer 640 360");
            int ground = WorldVertices();
            Input("press Mouse0", 0f, "release Mouse0");
            Assert.True(StartTests.RunUntil(() => WorldVertices() != ground));
            Assert.True(StartTests.RunUntil(() => ServerBlocks() == serverBlocks + 1), ServerBlocks() + " blocks");
            int built = WorldVertices();
            Click("UI Root/ModalWindowsPanel/DialogCheckboxWindow/NegativeButton");
            Input("press Mouse0", 3f, "release Mouse0");
            Assert.True(StartTests.RunUntil(() => WorldVertices() != built));
            Assert.True(StartTests.RunUntil(() => ServerBlocks() == serverBlocks), ServerBlocks() + " blocks");
        }

        [Fact]
        public void AStemStillGrowingIsBuiltInsideItsCell()
        {
            JoinCreative();
            var stem = UnityInjector.Kernel.Get<IBlockSet>()[104];
            // The player's head is in air, so a stem there has no fruit beside it and no bend.
            var worldPos = (Vector3i)UnityInjector.Kernel.Get<IPlayerController>().EyePosition;
            var mesh = UnityInjector.Kernel.Get<IMeshDataFactory>().Create();
            stem.Build(Vector3i.Zero, worldPos, UnityInjector.Kernel.Get<IMap>(), mesh, false, new BlockData(stem), stem);
            Assert.Equal(0f, mesh.Vertices.Min(v => v.y));
            Assert.Equal(1f, mesh.Vertices.Max(v => v.y));
        }

        /// <summary>
        /// The blocks of the player's chunk on the server stand-in.
        /// </summary>
        private int ServerBlocks()
        {
            var chunk = UnityInjector.Kernel.Get<IPlayerController>().ChunkPosition;
            lock (_server.World.Lock)
            {
                return _server.World.Chunk((chunk.X, chunk.Z)).Take(GameServer.World.BlocksCount).Count(block => block != 0);
            }
        }

        private static int WorldVertices()
        {
            var map = GameObject.Find("Map");
            return map == null ? 0 : map.GetComponentsInChildren<MeshFilter>().Sum(m => m.sharedMesh == null ? 0 : m.sharedMesh.vertexCount);
        }

        private static string Label(string path)
        {
            return HostSession.Find(path).GetComponent<UILabel>().text;
        }

        /// <summary>
        /// A command, the given seconds of frames, then the next command.
        /// </summary>
        private void Input(string first, float seconds, string then)
        {
            _session.Execute(first);
            // The player's moves follow the clock, so frames run in real time as the host runs them.
            for (var frame = 0; frame < Math.Max(1, seconds * 30); frame++)
            {
                EngineLoop.Frame(1f / 30f);
                System.Threading.Thread.Sleep(33);
            }
            _session.Execute(then);
            EngineLoop.Frame(1f / 30f);
        }

        private void Click(string path)
        {
            Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
            Assert.Equal(string.Empty, _session.Execute("click " + path));
        }
    }
}
