// Tests of the connection to the game server: the client's own services against the server
// stand-in (stubs/GameServer) on loopback.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GameServer;
using Planet.Controller;
using Planet.Controller.Network;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Tools;
using protocol;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so these share the engine's static
    /// state with the other "Engine" tests safely.
    /// </summary>
    [Collection("Engine")]
    public class NetworkTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();
        /// <summary>
        /// Work queued for the main thread runs only when Pump calls Update, so events fire on the
        /// test's thread.
        /// </summary>
        private readonly ThreadController _threadController = new ThreadController();
        private readonly ProcessEventService _processEventService = new ProcessEventService();
        private readonly IOptions _options;
        private readonly ProcessActionService _processActionService;
        private readonly ConnectionService _connectionService;
        /// <summary>
        /// This is captured when the test object is built; the tests expect connection events to
        /// arrive on this thread, the one that runs Pump.
        /// </summary>
        private readonly int _mainThreadId = Thread.CurrentThread.ManagedThreadId;

        public NetworkTests()
        {
            _options = Stand.Of<IOptions>(s =>
            {
                s.Values["UniqueIdentifier"] = "network-test-device";
                s.Values["LastGlobalGameType"] = GlobalGameType.Original;
            });
            // The ActionFactory type is found in the client assembly by its full name and built
            // with _options; passing true to GetType makes a missing type throw.
            var actionFactory = (IActionFactory) Activator.CreateInstance(
                typeof(IActionFactory).Assembly.GetType("Planet.Model.Network.Protobuf.Action.ActionFactory", true), _options);
            _processActionService = new ProcessActionService(actionFactory, _threadController);

            var setupProtocolSettings = Stand.Of<ISetupProtocolSettings>(s =>
            {
                // Values are in ticks of 100 ns: 60 s is 600,000,000 ticks and 10 s is 100,000,000
                // ticks.
                s.Values["KeepAliveTimeoutInTicks"] = 60 * TimeSpan.TicksPerSecond;
                s.Values["PingIntervalInTicks"] = 10 * TimeSpan.TicksPerSecond;
            });
            var networkService = new NetworkService(new ProtoEventParser(new ProtoEventFactory()));
            // The spinner and windows services are Stand proxies with no values set, so every call
            // on them returns a default.
            _connectionService = new ConnectionService(networkService, _processActionService, _processEventService, _threadController,
                new PingController(_processActionService, setupProtocolSettings), setupProtocolSettings, _options,
                Stand.Of<ISpinnerController>(), Stand.Of<IWindowsService>());

            // Points the client at this test's own server for the Original game type.
            Constants.SetServerAddress(new Couple<string, int>("127.0.0.1", _server.Port), GlobalGameType.Original);
        }

        public void Dispose()
        {
            // The client is stopped and disconnected, and its thread controller destroyed, before
            // the server closes under it.
            _connectionService.Stop();
            _connectionService.Disconnect();
            _threadController.Destroy();
            _server.Dispose();
        }

        [Fact]
        public void SetupProtocolAndGuestLoginCompleteAgainstTheServer()
        {
            var successfulOnThreads = new List<int>();
            _connectionService.ConnectionSuccessful += _ => successfulOnThreads.Add(Thread.CurrentThread.ManagedThreadId);

            _connectionService.Connect();
            Pump(() => successfulOnThreads.Count > 0);

            // Exactly one success is expected, and it must have run on the thread that pumps
            // Update.
            Assert.Equal(new[] { _mainThreadId }, successfulOnThreads);
            Assert.True(_connectionService.IsConnected);
            Assert.True(_processActionService.CheckState(GameState.Connect));

            // As the account controller does for a new guest: register, then log in with the
            // credentials the server gave.
            pGuestLoginCredentials credentials = null;
            _processEventService.RegisterSucceeded += (facebook, guest) => credentials = guest;
            _processActionService.GuestRegisterAction(_options.UniqueIdentifier, string.Empty);
            Pump(() => credentials != null);

            // Written into the proxy's values, so the getters LoginAction reads answer with the
            // credentials the server issued.
            Stand.For(_options).Values["UserAuthId"] = credentials.id;
            Stand.For(_options).Values["UserAuthKey"] = credentials.auth_key;
            pUserAccountInfo account = null;
            int loginThread = 0;
            _processEventService.LoginSucceeded += (info, sessionSecret) =>
            {
                account = info;
                loginThread = Thread.CurrentThread.ManagedThreadId;
            };
            _processActionService.LoginAction(SessionType.Guest);
            Pump(() => account != null);

            Assert.Equal(credentials.id, account.user_id);
            Assert.Equal(_mainThreadId, loginThread);
        }

        [Fact]
        public void ABrokenConnectionRaisesNetworkErrorHappenedAndReconnects()
        {
            int successful = 0, errors = 0, reconnecting = 0;
            _connectionService.ConnectionSuccessful += _ => successful++;
            _connectionService.NetworkErrorHappened += () => errors++;
            _connectionService.Reconnecting += () => reconnecting++;

            _connectionService.Connect();
            Pump(() => successful == 1);
            Assert.Equal(0, errors);

            // After the drop, the service is expected to report one error, raise Reconnecting once
            // and connect again, which the server sees as a second accept.
            _server.DropConnections();
            Pump(() => successful == 2);

            Assert.Equal(1, errors);
            Assert.Equal(1, reconnecting);
            Assert.Equal(2, _server.Accepted);
            Assert.True(_connectionService.IsConnected);
            Assert.True(_processActionService.CheckState(GameState.Connect));
        }

        /// <summary>
        /// Runs the host's frames on this thread until the condition holds.
        /// </summary>
        private void Pump(Func<bool> condition)
        {
            // Each test's waits get 20 seconds of wall time; the condition is checked before every
            // round, so nothing is pumped once it already holds.
            DateTime deadline = DateTime.UtcNow.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "timed out waiting for the server");
                _threadController.Update();
                // The short sleep keeps the loop from spinning while network threads are working.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Stands in for a client interface: getters answer set values or defaults, event handlers
        /// are kept.
        /// </summary>
        public class Stand : DispatchProxy
        {
            /// <summary>
            /// Keyed by property name without "get_", or by method name; a method entry answers
            /// every call to that method whatever its arguments.
            /// </summary>
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            private readonly Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();

            /// <summary>
            /// Create builds a proxy whose runtime type derives from Stand, which is why For's cast
            /// succeeds; setUp sees the new proxy before it is returned.
            /// </summary>
            public static T Of<T>(Action<Stand> setUp = null) where T : class
            {
                T proxy = Create<T, Stand>();
                setUp?.Invoke(For(proxy));
                return proxy;
            }

            public static Stand For(object proxy) => (Stand) proxy;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                string name = method.Name;
                // One lock guards both dictionaries, since the test thread writes Values while the
                // service's threads may call the proxy.
                lock (Values)
                {
                    if (name.StartsWith("add_") || name.StartsWith("remove_"))
                    {
                        // The event name is the text after the first underscore:
                        // "add_Reconnecting" and "remove_Reconnecting" both give "Reconnecting".
                        string e = name.Substring(name.IndexOf('_') + 1);
                        _handlers.TryGetValue(e, out Delegate current);
                        // Combine with no current handler returns the added delegate; removing the
                        // last handler leaves null in the map.
                        _handlers[e] = name.StartsWith("add_") ? Delegate.Combine(current, (Delegate) args[0]) : Delegate.Remove(current, (Delegate) args[0]);
                        return null;
                    }

                    // Setters ("set_X") are never mapped to "X", so setting a property through the
                    // interface leaves Values unchanged.
                    if (Values.TryGetValue(name.StartsWith("get_") ? name.Substring(4) : name, out object value))
                    {
                        return value;
                    }
                }

                Type type = method.ReturnType;
                if (type == typeof(void)) return null;
                if (type == typeof(string)) return string.Empty;
                // Value types get their default, such as 0 or false.
                if (type.IsValueType) return Activator.CreateInstance(type);
                if (type.IsInterface && !type.IsGenericType)
                {
                    // Each call makes a new, empty nested proxy, which is not stored, so two reads
                    // of the same getter return different objects; Single filters to the generic
                    // Create definition so that a non-generic overload is never picked.
                    return typeof(DispatchProxy).GetMethods().Single(m => m.Name == nameof(Create) && m.IsGenericMethodDefinition).MakeGenericMethod(type, typeof(Stand)).Invoke(null, null);
                }
                return null;
            }
        }
    }
}
