// The game's windows and the friends window as the host runs them against the server stand-in:
// chat lines, Return and the chat filter in a game; a rented chunk listed with its title; a find
// that matches nobody and friend chat.
using System;
using System.Linq;
using GameServer;
using Planet.Model.Options;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class GameWindowsTests : IDisposable
    {
        /// <summary>
        /// Prefix of the friends window; the tests append paths relative to it, so it ends with a
        /// slash.
        /// </summary>
        private const string Friends = "UI Root/Shared/Friendship/BackgroundInner/";
        /// <summary>
        /// Container whose TextLabel children ChatLines reads as the shown chat lines.
        /// </summary>
        private const string ChatItems = "UI Root/Game/HUD/ChatMessagesWindow/ScrollView/Items";

        private readonly StandInServer _server = new StandInServer();
        /// <summary>
        /// Set by Start; Click, Post and the type and key commands all need it, so Start must run
        /// first.
        /// </summary>
        private HostSession _session;

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void ReturnPostsAChatLineAndTheLanguageFilterHidesTheNextOne()
        {
            JoinCreative();
            Post("hello");
            Assert.True(StartTests.RunUntil(() => ChatLines().Contains("Guest1001> hello")), HostSession.Dump());

            Click("UI Root/Game/HUD/TopButtons/ToggleChatButton");
            Click("UI Root/Game/HUD/TopButtons/ToggleChatButton/Items/Background/Grey/LightGrey/List/Filter");
            Click("UI Root/Game/Windows/FilterChatWindow/BackgroundInner/ScrollView/ItemsGrid/English");
            Click("UI Root/Game/Windows/FilterChatWindow/BackgroundInner/ActionButton");
            Post("hidden");
            // A condition that never holds makes RunUntil just run the host for the given span, so
            // the second post has time to show if it were going to; the result is ignored on
            // purpose.
            StartTests.RunUntil(() => false, 2);

            // Only the first line remains: the English filter chosen above hid the second post.
            Assert.Equal(new[] { "Guest1001> hello" }, ChatLines());
        }

        [Fact]
        public void ARentedChunkShowsInTheChunkListWithItsTitle()
        {
            const string rows = "UI Root/Game/Windows/RentedChunksListWindow/BackgroundInner/List/ScrollView/Container/";
            JoinCreative();
            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/3.BuyChunkButton");
            // Picks the chunk at 17,16 on the rent map; the steps that follow confirm the slider
            // and dismiss the message window.
            Click("UI Root/Game/Windows/RentChunkWindow/BackgroundInner/Map/17,16");
            Click("UI Root/Game/Windows/RentChunkWindow/BackgroundInner/RentButton");
            Click("UI Root/ModalWindowsPanel/SliderWindow/PositiveButton");
            Click("UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
            Click("UI Root/Game/HUD/TopButtons/MenuButton");
            Click("UI Root/Game/Windows/GameMenu/Content/2.RentedChunksButton");
            // Before renaming, the row is named by its coordinates as 17:16; after renaming it is
            // named by its title, which is why the poll below uses "My garden".
            Click(rows + "17:16/Rename");
            _session.Execute("type UI Root/ModalWindowsPanel/InputWindow/TextInput My garden");
            Click("UI Root/ModalWindowsPanel/InputWindow/PositiveButton");

            Assert.True(StartTests.RunUntil(() => Label(rows + "My garden/Teleport/Label") == "My garden"), HostSession.Dump());
            // A freshly rented chunk shows its time left in days and hours.
            Assert.Equal("29 d 23 h", Label(rows + "My garden/Teleport/TimeLeftLabel"));
        }

        [Fact]
        public void AFindOfNobodyReadsUsersNotFoundAndFriendChatLinesShowOnce()
        {
            // Signs in without joining a game; the friends window is opened from the main menu.
            Start();
            long me = UnityInjector.Kernel.Get<IAccount>().PlayerId;
            World world = _server.World;
            // The world is shared with the server's own threads, so it is changed only under its
            // lock. The friendship is added on both accounts.
            lock (world.Lock)
            {
                var pal = new GameServer.Account { Id = world.NewId(), Nickname = "Pal" };
                world.Accounts[pal.Id] = pal;
                pal.Friends.Add(me);
                world.Accounts[me].Friends.Add(pal.Id);
            }
            // The friend list comes with the next sign-in.
            EngineLoop.Quit();
            EngineLoop.Reset();
            // The new session signs in to the same server, whose world still holds the pal.
            Start();

            Click("UI Root/MainMenu/MainMenu/Buttons/Friendship");
            // No nickname matches this search, so the list shows its empty message.
            _session.Execute("type " + Friends + "Players/SearchInput nobody here");
            _session.Execute("key Return");
            Assert.True(StartTests.RunUntil(() => Label(Friends + "Players/List/Label") == "Users not found"), HostSession.Dump());

            Click(Friends + "Players/Filters/Friends");
            Click(Friends + "Players/List/ScrollView/Container/Pal");
            foreach (var line in new[] { "hi", "again" })
            {
                _session.Execute("type " + Friends + "Chat/Input " + line);
                _session.Execute("key Return");
                // A short pause after each line lets it reach the server and come back before the
                // next one is typed.
                StartTests.RunUntil(() => false, 0.3);
            }

            // Only active rows count, and each row is named by its text. Sorting by name ignores
            // the display order, so exactly "again" and "hi" means each line shows once.
            var rows = HostSession.Find(Friends + "Chat/List/ScrollView/Container").transform;
            Assert.Equal(new[] { "again", "hi" }, Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i))
                .Where(r => r.gameObject.activeSelf).Select(r => r.name).OrderBy(n => n));
        }

        private void Start()
        {
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
        }

        /// <summary>
        /// A game counts as ready here once the chat window's corner is shown and the progress bar
        /// is gone.
        /// </summary>
        private void JoinCreative()
        {
            Start();
            Click("UI Root/MainMenu/MainMenu/Buttons/Play");
            Click("UI Root/MainMenu/GameMode/Creative");
            Click("UI Root/MainMenu/MapSelect/List/Original");
            Click("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/HUD/ChatMessagesWindow/Corner") != null
                                       && HostSession.Find("UI Root/Shared/ProgressBar") == null), HostSession.Dump());
        }

        private void Post(string text)
        {
            Click("UI Root/Game/HUD/TopButtons/ChatButton");
            _session.Execute("type UI Root/ModalWindowsPanel/ChatInputWindow/TextInput " + text);
            _session.Execute("key Return");
        }

        /// <summary>
        /// Waits for the object to exist; an empty reply from the click command means it was
        /// carried out. The two frames let the click take effect before the next step.
        /// </summary>
        private void Click(string path)
        {
            Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
            Assert.Equal(string.Empty, _session.Execute("click " + path));
            EngineLoop.Frames(2);
        }

        private static string[] ChatLines()
        {
            var items = HostSession.Find(ChatItems);
            // Returns an empty array when the chat items are not there yet, so a poll can call it
            // before the window appears.
            return items == null ? new string[0] : items.GetComponentsInChildren<UILabel>()
                .Where(l => l.name == "TextLabel").Select(l => l.text).ToArray();
        }

        private static string Label(string path)
        {
            var label = HostSession.Find(path);
            // Returns null for a missing object, so a poll keeps waiting instead of throwing while
            // the renamed row is not yet shown.
            return label == null ? null : label.GetComponent<UILabel>().text;
        }

    }
}
