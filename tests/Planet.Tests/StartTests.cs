using System;
using System.Diagnostics;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The program's start as the host runs it: the client's own composition root against the
    /// server stand-in on loopback.
    /// </summary>
    [Collection("Engine")]
    public class StartTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void FirstStartSignsUpAGuestAndShowsTheMainMenu()
        {
            PlayerPrefs.DeleteAll();
            HostSession.Start("127.0.0.1:" + _server.Port);

            Assert.True(RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
        }

        [Fact]
        public void LogOutFromTheMainMenuSignsInAgainAsGuestAfterTheFacebookLoginEndsCancelled()
        {
            PlayerPrefs.DeleteAll();
            var session = HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
            // The first guest's nickname is kept so the later wait can tell a new sign-in apart
            // from the old menu still showing.
            string firstGuest = Nickname();

            // An empty reply is required; any text Execute returns fails the test.
            Assert.Equal(string.Empty, session.Execute("click UI Root/MainMenu/MainMenu/Buttons/LogOut"));

            // The menu alone would match at once, so the wait also requires the spinner to be gone
            // and the nickname to have changed.
            Assert.True(RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null && HostSession.Find("UI Root/Shared/Spinner") == null
                                       && Nickname() != firstGuest), HostSession.Dump());
        }

        [Fact]
        public void AStartWhoseSavedGuestTheServerDoesNotKnowSignsUpAnewAndALaterDialogsCancelOnlyClosesIt()
        {
            PlayerPrefs.DeleteAll();
            HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
            // Quitting and then resetting ends the first run, while the preferences still hold its
            // saved guest for the next start.
            EngineLoop.Quit();
            EngineLoop.Reset();

            using (var otherServer = new StandInServer())
            {
                var session = HostSession.Start("127.0.0.1:" + otherServer.Port);
                Assert.True(RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null && HostSession.Find("UI Root/Shared/Spinner") == null
                                           && otherServer.World.Accounts.Count == 1), HostSession.Dump());
                foreach (string path in new[] { "UI Root/MainMenu/MainMenu/Buttons/Options", "UI Root/Shared/Options/GroupButtons/Controls",
                                                "UI Root/Shared/Options/Groups/Controls/RestoreDefaults", "UI Root/ModalWindowsPanel/DialogWindow/NegativeButton" })
                {
                    Assert.True(RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
                    Assert.Equal(string.Empty, session.Execute("click " + path));
                }

                // Cancel closes the dialog and nothing else: the failed login's retry-or-quit
                // handler was never attached, as no dialog was shown for it.
                Assert.False(RunUntil(() => EngineLoop.QuitRequested, 2), HostSession.Dump());
            }
        }

        private static string Nickname()
        {
            var label = HostSession.Find("UI Root/MainMenu/MainMenu/Info/Nickname");
            return label == null ? null : label.GetComponent<UILabel>().text;
        }

        /// <summary>
        /// Runs host frames until the condition holds; false once the seconds have passed.
        /// </summary>
        internal static bool RunUntil(Func<bool> condition, double seconds = 20)
        {
            var clock = Stopwatch.StartNew();
            // The condition is checked before any frame runs, so a condition that already holds
            // returns true without advancing the engine.
            while (!condition())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(seconds))
                {
                    return false;
                }
                EngineLoop.Frame(1f / 30f);
                // The short sleep gives network and worker threads time to run between frames.
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }
    }
}
