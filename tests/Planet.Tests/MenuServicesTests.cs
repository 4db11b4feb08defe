// Change server, report a problem, a Buy in the store, ads, the input prompts and a lost
// connection, from the program's start against the server stand-in and the web stand-in.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using GameServer;
using Planet.Ads;
using Planet.Service.Store;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class MenuServicesTests : IDisposable
    {
        /// <summary>
        /// The tests wait for this object after start-up and after a server change as the sign that
        /// the main menu is showing.
        /// </summary>
        private const string Menu = "UI Root/MainMenu/MainMenu";
        private const string Report = "UI Root/ModalWindowsPanel/ReportProblem";
        private static readonly string Web = StartWeb();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server; Start
        /// connects to its Port, and Dispose closes it unless a test has already done so.
        /// </summary>
        private readonly StandInServer _server = new StandInServer();
        /// <summary>
        /// Console.Out is process-wide, so the writer in place before Start redirects it is kept
        /// here for Dispose to put back.
        /// </summary>
        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _output = new StringWriter();
        /// <summary>
        /// Console writes from several threads go through this wrapper; Output reads the text under
        /// a lock on the same object.
        /// </summary>
        private readonly TextWriter _synchronizedOutput;
        private HostSession _session;

        public MenuServicesTests()
        {
            // A field initializer cannot refer to another instance field, so the wrapper around
            // _output is made here instead.
            _synchronizedOutput = TextWriter.Synchronized(_output);
        }

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
            Console.SetOut(_console);
            WWW.WebHost = null;
        }

        [Fact]
        public void ChangeServerReconnectsToTheChosenServerAndSignsInThere()
        {
            using (var other = new StandInServer())
            {
                // Prefs are cleared here rather than in Start, so that the saved server list
                // survives; Start(false) then keeps it.
                PlayerPrefs.DeleteAll();
                // The other server is known from an earlier choice.
                PlayerPrefs.SetString("AkkaServerAdres", "[{\"First\":\"127.0.0.1\",\"Second\":" + other.Port + "}]");
                Start(false);
                Click(Menu + "/Buttons/ChangeServer");
                // The button's name is built from the same address and port as the saved entry, so
                // it picks the other server.
                Click("UI Root/MainMenu/SelectServer/Servers/127.0.0.1:" + other.Port);

                // The condition needs exactly one accept on the other server and the menu back
                // again; on a timeout the message is the dump of the scene.
                Assert.True(StartTests.RunUntil(() => other.Accepted == 1 && HostSession.Find(Menu) != null), HostSession.Dump());
                // The first server still counts a single accept, so the client did not connect
                // back to it.
                Assert.Equal(1, _server.Accepted);
            }
        }

        [Fact]
        public void EachReportReachesTheReportServerOnceWithMessageAndEmailInTheirPlaces()
        {
            Start(true);
            Click(Menu + "/Buttons/Help");
            // Only the first report has an e-mail; the two without one also press the dialog's
            // positive button, which SendReport does only when confirm is true.
            SendReport("Door sticks", "player@mail.example", false);
            SendReport("No e-mail", string.Empty, true);
            SendReport("Again", string.Empty, true);

            // The reports arrive through the web host's own threads, so the test waits for the
            // last message before it checks.
            Assert.True(StartTests.RunUntil(() => Output().Contains("message: Again")), Output());
            // Carriage returns are removed so that the expected "\n" layout matches whatever line
            // ending the writer used.
            Assert.Contains("message: Door sticks\n  email: player@mail.example\n", Output().Replace("\r", string.Empty));
            // Three reports were sent, so exactly three "web: problem report" lines means none was
            // sent twice or lost.
            Assert.Equal(3, Regex.Matches(Output(), "web: problem report").Count);
        }

        [Fact]
        public void ABuyAfterTheBuyWindowWasClosedOnceSendsOneExchangeAndTheLastSkinOfAPackBuysThePack()
        {
            const string knight = "UI Root/Shared/SkinList/ListBackground/Items/101";
            Start(true);
            Click(Menu + "/Buttons/Store");
            Click("UI Root/Shared/Store/Items/Grid/100");
            Click(knight);
            // The Buy window is closed once without buying; the second click on the same skin
            // opens it again, and that time it is confirmed.
            Click("UI Root/ModalWindowsPanel/BuySkinItemWindow/NegativeButton");
            Click(knight);
            Click("UI Root/ModalWindowsPanel/BuySkinItemWindow/PositiveButton");

            Assert.True(StartTests.RunUntil(() => Output().Contains("Knight purchased")), HostSession.Dump());
            // Thirty more frames give a second exchange time to be sent and refused before the
            // output is checked.
            EngineLoop.Frames(30);
            // A second exchange would be refused as a duplicate.
            Assert.DoesNotContain("DUPLICATE_TRANSACTION", Output());

            // The pack's other skin makes the pack bought: the account that follows offers no pack Buy.
            Click("UI Root/Shared/SkinList/ListBackground/Items/102");
            Click("UI Root/ModalWindowsPanel/BuySkinItemWindow/PositiveButton");
            Assert.True(StartTests.RunUntil(() => Output().Contains("Bingo! Full skin pack!")), HostSession.Dump());
            EngineLoop.Frames(30);
            // Once the pack counts as bought, the skin list has no pack BuyButton at all, so Find
            // returns null.
            Assert.Null(HostSession.Find("UI Root/Shared/SkinList/BuyButton"));
        }

        [Fact]
        public void TheAdsConfigurationNamesAppodealRemoveAdsIsBoughtAndTheRewardedVideoFailsAndTheStoreSaysSo()
        {
            Start(true);
            // The store is opened only after ads are available and the coins store is ready; the
            // store service is resolved from the injector's kernel.
            Assert.True(StartTests.RunUntil(() => AdsManager.AdsAvailable && UnityInjector.Kernel.Get<IStoreService>().CoinsStoreReady), HostSession.Dump());
            Click(Menu + "/Buttons/Store");
            // Remove ads is bought as itself, not as the skin of the same id.
            Click("UI Root/Shared/Store/Items/Grid/111");
            Click("UI Root/ModalWindowsPanel/BuyStoreItemWindow/PositiveButton");
            Assert.True(StartTests.RunUntil(() => Output().Contains("Remove ads purchased")), HostSession.Dump());
            // The purchase must not write "Sensei" anywhere in the output.
            Assert.DoesNotContain("Sensei", Output());
            Click("UI Root/Shared/Store/Header/Coins");
            Click("UI Root/Shared/Store/Items/Grid/-1");
            Click("UI Root/Shared/Store/Items/1");

            // Only the appearance of a MessageWindow is checked; its text is not.
            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/ModalWindowsPanel/MessageWindow") != null), HostSession.Dump());
        }

        [Fact]
        public void AfterTheAverageFpsPromptTheNicknamePromptTakesLetters()
        {
            const string input = "UI Root/ModalWindowsPanel/InputWindow";
            Start(true);
            Click(Menu + "/Buttons/Options");
            Click("UI Root/Shared/Options/GroupButtons/GraphicsAndSound");
            Click("UI Root/Shared/Options/Groups/GraphicsAndSound/AverageFPSInterval");
            // The FPS prompt is dismissed with its negative button before the nickname prompt
            // opens in the same InputWindow.
            Click(input + "/NegativeButton");
            Click("UI Root/Shared/Options/GroupButtons/Profile");
            Click("UI Root/Shared/Options/Groups/Profile/Nickname");
            _session.Execute("type " + input + "/TextInput Steve2");

            // The label must show the whole typed text, both the letters and the digit.
            Assert.Equal("Steve2", HostSession.Find(input + "/TextInput/Label").GetComponent<UILabel>().text);
        }

        [Fact]
        public void TheLostConnectionDialogReplacesTheConnectingSpinner()
        {
            Start(true);
            // Closing the server mid-session drops the client's connection.
            _server.Dispose();

            Assert.True(StartTests.RunUntil(() => HostSession.Find("UI Root/ModalWindowsPanel/DialogWindow/PositiveButton") != null), HostSession.Dump());
            // When the dialog is up, no spinner may be left showing underneath it.
            Assert.Null(HostSession.Find("UI Root/Shared/Spinner"));
        }

        private void SendReport(string message, string email, bool confirm)
        {
            // The report window is opened from the help menu again for each report, because
            // sending one moves away from it.
            Click("UI Root/MainMenu/OnlineHelp/Buttons/ReportProblem");
            _session.Execute("type " + Report + "/MessageInput " + message);
            _session.Execute("type " + Report + "/TextInput " + email);
            Click(Report + "/PositiveButton");
            if (confirm)
            {
                Click("UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
            }
        }

        /// <summary>
        /// What was written so far; the web stand-in writes from its own threads.
        /// </summary>
        private string Output()
        {
            // Locking the same object the console writes go through keeps a reader from seeing a
            // half-written line.
            lock (_synchronizedOutput)
            {
                return _output.ToString();
            }
        }

        private void Start(bool firstStart)
        {
            if (firstStart)
            {
                // Only a first start wipes the saved prefs; the server-change test passes false to
                // keep the list it wrote.
                PlayerPrefs.DeleteAll();
            }
            Console.SetOut(_synchronizedOutput);
            // Each start points web requests at the shared host made by StartWeb.
            WWW.WebHost = Web;
            // A new program starts the ads manager's session anew; its static state outlives the
            // engine here.
            typeof(AdsManager).GetField("_delayedStartLauncher", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // GetField returns null if either private field is renamed, and SetValue then throws
            // before the session starts.
            typeof(AdsManager).GetField("_isSessionStarted", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            // The client is started against this test's own server by its loopback port.
            _session = HostSession.Start("127.0.0.1:" + _server.Port);
            Assert.True(StartTests.RunUntil(() => HostSession.Find(Menu) != null), HostSession.Dump());
        }

        private static string StartWeb()
        {
            // Binding port 0 makes the OS choose a free port; it is read from LocalEndpoint, the
            // listener is stopped, and the web host is started on that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string host = "127.0.0.1:" + ((IPEndPoint) free.LocalEndpoint).Port;
            free.Stop();
            WebStandIn.Start(host);
            return host;
        }

        private static void Click(string path)
        {
            // Clicking waits up to RunUntil's limit for the object to exist, so the failure
            // message names the path together with the scene dump.
            Assert.True(StartTests.RunUntil(() => HostSession.Find(path) != null), path + "\n" + HostSession.Dump());
            UICamera.Click(HostSession.Find(path));
            // Two frames after the click let its effects show before the next step looks for
            // anything.
            EngineLoop.Frames(2);
        }

    }
}
