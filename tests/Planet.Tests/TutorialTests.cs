using System;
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
        private readonly StandInServer _server = new StandInServer();
        private HostSession _session;

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void TheTutorialShowsItsFirstGoalAndTheNextOnceThePlayerHasWalked()
        {
            PlayerPrefs.DeleteAll();
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            Click("UI Root/MainMenu/MainMenu/Buttons/Play");
            Click("UI Root/MainMenu/GameMode/Survival");
            Click("UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
            Assert.True(StartTests.RunUntil(() => GoalText().Contains("GOAL 1/10"), 30), HostSession.Dump());

            _session.Execute("press W");
            Assert.True(StartTests.RunUntil(() => GoalText().Contains("GOAL 2/10"), 30), HostSession.Dump());
        }

        private static string GoalText()
        {
            var label = HostSession.Find(Goal);
            return label == null ? string.Empty : label.GetComponent<UILabel>().text;
        }

        private void Click(string path)
        {
            Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null, 30), path + "\n" + HostSession.Dump());
            Assert.Equal(string.Empty, _session.Execute("click " + path));
        }

    }
}
