// The main menu as the host runs it: its screens open from their buttons and their back buttons
// return to the menu; the comics count their pages; the language chosen in the menu is shown
// again after a restart.
using System;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class MainMenuTests : IDisposable
    {
        private const string Buttons = "UI Root/MainMenu/MainMenu/Buttons/";
        private const string Language = "UI Root/MainMenu/MainMenu/Language";

        private readonly StandInServer _server = new StandInServer();

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void HelpAndControlsHelpOpenFromTheMenuAndTheirBackButtonsReturnToIt()
        {
            // The first start clears the saved prefs so the menu begins from defaults.
            StartAtMainMenu(true);

            Click(Buttons + "Help");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/OnlineHelp/Buttons/Wiki") != null), HostSession.Dump());
            // The help screen replaces the menu, so the menu is not found while help is open.
            Assert.Null(HostSession.Find("UI Root/MainMenu/MainMenu"));
            Click("UI Root/MainMenu/OnlineHelp/BackButton");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());

            Click(Buttons + "ControlsHelp");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/ControlsHelp/Items/Menu") != null), HostSession.Dump());
            Click("UI Root/MainMenu/ControlsHelp/BackButton");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
        }

        [Fact]
        public void ComicsCountTheShippedPagesAndNextWrapsToTheFirst()
        {
            StartAtMainMenu(true);

            Click(Buttons + "Comics");
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/Comics/Background/CountLabel") != null), HostSession.Dump());
            var count = HostSession.Find("UI Root/MainMenu/Comics/Background/CountLabel").GetComponent<UILabel>();
            // The counter starts at the first of the three pages.
            Assert.Equal("1/3", count.text);
            // Three clicks go from 1/3 to 2/3, then 3/3, and then wrap back to 1/3.
            for (var i = 0; i < 3; i++)
            {
                Click("UI Root/MainMenu/Comics/Background/NextButton");
            }
            Assert.Equal("1/3", count.text);
        }

        [Fact]
        public void LanguageChosenInTheMenuIsShownAgainAfterARestart()
        {
            StartAtMainMenu(true);
            // With no language saved yet the menu shows the device's.
            Assert.Equal("EN", HostSession.Find(Language + "/Icon").GetComponent<UISprite>().spriteName);
            Click(Language);
            Click(Language + "/Items/Background/Grey/LightGrey/List/English");

            // The restart: the engine quits (prefs saved) and the program starts anew.
            EngineLoop.Quit();
            EngineLoop.Reset();
            // False keeps the prefs saved before the quit, as a real restart would.
            StartAtMainMenu(false);

            // The language chosen in the menu was stored under the Language key.
            Assert.Equal("English", PlayerPrefs.GetString("Language", string.Empty));
            Assert.Equal("EN", HostSession.Find(Language + "/Icon").GetComponent<UISprite>().spriteName);
        }

        private void StartAtMainMenu(bool firstStart)
        {
            // Only a first start clears the prefs; a restart must keep them.
            if (firstStart)
            {
                PlayerPrefs.DeleteAll();
            }
            HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
        }

        /// <summary>
        /// Unlike the other test classes, this does not wait for the object: it must already be
        /// there. The click goes through UICamera, then two frames run so the click takes effect.
        /// </summary>
        private static void Click(string path)
        {
            var target = HostSession.Find(path);
            Assert.True(target != null, path + "\n" + HostSession.Dump());
            UICamera.Click(target);
            EngineLoop.Frames(2);
        }

    }
}
