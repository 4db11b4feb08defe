using System;
using System.IO;
using Planet.Service.Options;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// Skins and the crash watcher, from the program's start against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class SocialStoreTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void ChoosingAnOwnedSkinAndGoingBackChangesTheSkinOnTheServerAndSoDoesChoosingTheFirstAgain()
        {
            // Clearing preferences drops anything an earlier test saved, so each start behaves as
            // a first start.
            PlayerPrefs.DeleteAll();
            var session = HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());

            session.Execute("click UI Root/MainMenu/MainMenu/Buttons/Skin");
            // The list only exists after the Skin click, so its item is awaited before it is
            // clicked.
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Shared/SkinList/ListBackground/Items/1") != null), HostSession.Dump());
            session.Execute("click UI Root/Shared/SkinList/ListBackground/Items/1");
            session.Execute("click UI Root/Shared/SkinList/BackButton");

            // The options object is read once and then polled, so the test passes only if this
            // same instance gets the new skin.
            var options = UnityInjector.Kernel.Get<IOptionsService>().Options;
            // Skin 1 shows the item was applied, and the list being gone shows Back was handled.
            Assert.True(StartTests.RunUntil(() => options.Skin == 1 && HostSession.Find("UI Root/Shared/SkinList") == null), HostSession.Dump());

            // The skin chosen back is sent too.
            session.Execute("click UI Root/MainMenu/MainMenu/Buttons/Skin");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/Shared/SkinList/ListBackground/Items/0") != null), HostSession.Dump());
            session.Execute("click UI Root/Shared/SkinList/ListBackground/Items/0");
            session.Execute("click UI Root/Shared/SkinList/BackButton");
            Assert.True(StartTests.RunUntil(() => options.Skin == 0 && HostSession.Find("UI Root/Shared/SkinList") == null), HostSession.Dump());
        }

        [Fact]
        public void OneBuyAfterTheSkinListWasOpenedTwiceSendsOneExchange()
        {
            // Output is captured through a synchronized writer because the client may write from
            // other threads while the test reads it. The finally block puts the old writer back
            // for later tests.
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                PlayerPrefs.DeleteAll();
                HostSession.Start("127.0.0.1:" + _server.Port);
                // Path order: open the store, pick item 100, leave the skin list it opened, pick
                // 100 again so the list opens a second time, choose 101, then confirm the buy.
                foreach (string path in new[] { "UI Root/MainMenu/MainMenu/Buttons/Store", "UI Root/Shared/Store/Items/Grid/100",
                             "UI Root/Shared/SkinList/BackButton", "UI Root/Shared/Store/Items/Grid/100",
                             "UI Root/Shared/SkinList/ListBackground/Items/101", "UI Root/ModalWindowsPanel/BuySkinItemWindow/PositiveButton" })
                {
                    Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
                    UICamera.Click(HostSession.Find(path));
                    // Two frames let each click take effect before the next path is looked up.
                    EngineLoop.Frames(2);
                }

                Assert.True(StartTests.RunUntil(() => output.ToString().Contains("Knight purchased")), HostSession.Dump());
                // Thirty more frames give a second exchange time to be sent and refused before the
                // output is checked.
                EngineLoop.Frames(30);
                // Another exchange would be refused as a duplicate.
                Assert.DoesNotContain("DUPLICATE_TRANSACTION", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void AStartAfterAnUnendedRunShowsTheCrashRecoveryDialog()
        {
            PlayerPrefs.DeleteAll();
            HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
            // The run ends without the engine's quit, as when the process is killed.
            EngineLoop.Reset();

            // The second start comes after a run that was reset without quitting, so the recovery
            // dialog's negative button is what it waits for.
            HostSession.Start("127.0.0.1:" + _server.Port);

            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/ModalWindowsPanel/ThreeButtonsDialogWindow/NegativeButton") != null),
                HostSession.Dump());
        }

    }
}
