using System;
using System.Diagnostics;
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
            Assert.True(RunUntil(() => GoalText().Contains("GOAL 1/10")), HostSession.Dump());

            _session.Execute("press W");
            Assert.True(RunUntil(() => GoalText().Contains("GOAL 2/10")), HostSession.Dump());
        }

        private static string GoalText()
        {
            var label = HostSession.Find(Goal);
            return label == null ? string.Empty : label.GetComponent<UILabel>().text;
        }

        private void Click(string path)
        {
            Assert.True(RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
            Assert.Equal(string.Empty, _session.Execute("click " + path));
        }

        private static bool RunUntil(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(30))
                {
                    return false;
                }
                EngineLoop.Frame(1f / 30f);
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }
    }
}
