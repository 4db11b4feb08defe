using System;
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
            for (int join = 0; join < 2; join++)
            {
                Click("UI Root/MainMenu/MainMenu/Buttons/Play");
                Click("UI Root/MainMenu/GameMode/Creative");
                Click("UI Root/MainMenu/MapSelect/List/Original");
                Click("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");

                // Ready: the progress bar is gone and the hotbar holds its buttons.
                Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Game/Toolbox/Hotbar/InnerBackground/0008") != null
                                                      && HostSession.Find("UI Root/Shared/ProgressBar") == null), HostSession.Dump());

                Click("UI Root/Game/HUD/TopButtons/MenuButton");
                Click("UI Root/Game/Windows/GameMenu/Content/8.QuitButton");
                Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null
                                                      && HostSession.Find("UI Root/Shared/Spinner") == null), HostSession.Dump());
            }
        }

        private void Click(string path)
        {
            Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
            Assert.Equal(string.Empty, _session.Execute("click " + path));
        }
    }
}
