// Tests of the account-wide services: the store against the billing stand-in, the skin change
// reaching the server action, and the tutorial's goals in order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Model.Tutorial;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Rewards;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.Service.Tutorial;
using Planet.Service.UserInput;
using Planet.Model.Atlas;
using protocol;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The collection serialises these tests with the others that reset EngineLoop or set
    /// UnityInjector.Kernel.
    /// </summary>
    [Collection("Engine")]
    public class ServicesTests : IDisposable
    {
        /// <summary>
        /// Stands in for any of the client's interfaces: records calls, keeps event handlers so a
        /// test can raise them, and answers getters with set values, or with a fresh list, map or
        /// nested fake of the getter's type.
        /// </summary>
        public class Fake : DispatchProxy
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            /// <summary>
            /// Every non-getter call, setters included, in call order with its arguments; the tests
            /// search it by method name.
            /// </summary>
            public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();
            /// <summary>
            /// Event handlers by event name, kept so that Raise can call them and Has can tell
            /// whether any are still attached.
            /// </summary>
            private readonly Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();

            public static T Of<T>(Action<Fake> setUp = null) where T : class
            {
                T proxy = Create<T, Fake>();
                setUp?.Invoke(For(proxy));
                return proxy;
            }

            public static Fake For(object proxy) => (Fake) proxy;

            /// <summary>
            /// DynamicInvoke needs args that match the delegate's parameters in number and type; an
            /// event with no handlers is silently skipped.
            /// </summary>
            public void Raise(string eventName, params object[] args)
            {
                if (_handlers.TryGetValue(eventName, out Delegate handler) && handler != null)
                {
                    handler.DynamicInvoke(args);
                }
            }

            /// <summary>
            /// False once every handler has been removed, because Delegate.Remove of the last
            /// handler stores null.
            /// </summary>
            public bool Has(string eventName) => _handlers.TryGetValue(eventName, out Delegate h) && h != null;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                string name = method.Name;
                if (name.StartsWith("add_"))
                {
                    string e = name.Substring(4);
                    _handlers.TryGetValue(e, out Delegate current);
                    _handlers[e] = Delegate.Combine(current, (Delegate) args[0]);
                    return null;
                }
                if (name.StartsWith("remove_"))
                {
                    string e = name.Substring(7);
                    _handlers.TryGetValue(e, out Delegate current);
                    _handlers[e] = Delegate.Remove(current, (Delegate) args[0]);
                    return null;
                }
                // Getter reads are not recorded, so Calls holds only actions, such as SendAction
                // or PurchaseAction.
                if (!name.StartsWith("get_"))
                {
                    Calls.Add(new KeyValuePair<string, object[]>(name, args));
                }
                // A value set by name answers both getters and methods; "get_Purchases" looks up
                // "Purchases".
                if (Values.TryGetValue(name.StartsWith("get_") ? name.Substring(4) : name, out object value))
                {
                    return value;
                }
                Type type = method.ReturnType;
                if (type == typeof(void)) return null;
                if (type == typeof(string)) return string.Empty;
                if (type.IsValueType) return Activator.CreateInstance(type);
                // A method returning an object yields null; only getters build and keep a fresh
                // value.
                if (!name.StartsWith("get_")) return null;
                object made = null;
                if (type.IsInterface && !type.IsGenericType)
                {
                    made = typeof(DispatchProxy).GetMethod(nameof(Create)).MakeGenericMethod(type, typeof(Fake)).Invoke(null, null);
                }
                else if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    made = Activator.CreateInstance(type);
                }
                // What a getter builds is stored, so later reads return the same list or nested
                // fake; a type with neither an interface nor a public parameterless constructor
                // stores null, which is then returned every time.
                Values[name.Substring(4)] = made;
                return made;
            }
        }

        public ServicesTests()
        {
            EngineLoop.Reset();
            // Purchases are refused by the billing host here, which the purchase test relies on to
            // end unpaid.
            StandInBilling.AllowPurchases = false;
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            // Clears the static kernel that the skin test sets, so no other test resolves from it.
            UnityInjector.Kernel = null;
        }

        /// <summary>
        /// Passing true to GetType makes a missing or renamed client type throw instead of
        /// returning null.
        /// </summary>
        private static Type ClientType(string fullName) => typeof(IStoreService).Assembly.GetType(fullName, true);

        [Fact]
        public void APurchaseThroughTheStoreServiceEndsUnpaid()
        {
            const string sku = "coins_100";
            // The store sells on the mobile players only.
            EngineLoop.Platform = RuntimePlatform.Android;
            // One visible product with sku "coins_100" and no exchanges; Assert.Single below needs
            // exactly this one product to come out as a purchase.
            var protocolSettings = Fake.Of<ISetupProtocolSettings>(f =>
            {
                f.Values["Purchases"] = new List<pProduct>
                {
                    new pProduct { id = 1, sku = sku, price = 0.99f, price_string = "0.99", revenue_amount = 100, is_visible = true }
                };
                f.Values["Exchanges"] = new List<pExchange>();
            });
            var processActionService = Fake.Of<IProcessActionService>();

            IKernel kernel = new StandardKernel();
            // ToConstant makes the kernel hand out these same instances, so the test can inspect
            // the very proxy the store calls.
            kernel.Bind<IProcessActionService>().ToConstant(processActionService);
            kernel.Bind<IProcessEventService>().ToConstant(Fake.Of<IProcessEventService>());
            kernel.Bind<ISetupProtocolSettings>().ToConstant(protocolSettings);
            kernel.Bind<IAccount>().ToConstant(Fake.Of<IAccount>());
            kernel.Bind<ISkinService>().ToConstant(Fake.Of<ISkinService>());
            kernel.Bind<IOptionsService>().ToConstant(new OptionsService(Fake.Of<IProcessEventService>()));
            kernel.Bind<IWindowsService>().ToConstant(Fake.Of<IWindowsService>());
            kernel.Bind<ILocalizationService>().ToConstant(Fake.Of<ILocalizationService>());
            kernel.Bind<IRewardService>().To<RewardService>();
            kernel.Bind<IUnityEventService>().ToConstant(Fake.Of<IUnityEventService>());
            // The store class is bound by name and as a singleton, so every Get returns the same
            // service.
            kernel.Bind<IStoreService>().To(ClientType("Planet.Service.Store.StoreService")).InSingletonScope();

            IStoreService store = kernel.Get<IStoreService>();
            bool ready = false;
            // Ready is subscribed before any frames run, so the signal raised during those frames
            // is not missed.
            store.Ready += () => ready = true;
            EngineLoop.Frames(2);
            Assert.True(ready);
            Assert.True(store.CoinsStoreReady);
            IPurchaseStoreItem pack = Assert.Single(store.Purchases);

            IPurchaseStoreItem failed = null;
            bool paid = false;
            store.StorePurchaseFailed += item => failed = item;
            store.PurchaseSuccess += item => paid = true;

            store.Purchase(sku);
            EngineLoop.Frames(2);

            // The failure event carries the very item listed in Purchases, and neither a success
            // event nor a server PurchaseAction happens.
            Assert.Same(pack, failed);
            Assert.False(paid);
            Assert.False(store.LastPurchaseSucceeded);
            Assert.DoesNotContain(Fake.For(processActionService).Calls, c => c.Key == nameof(IProcessActionService.PurchaseAction));
        }

        [Fact]
        public void ASkinChangeReachesTheServerAction()
        {
            var network = Fake.Of<INetworkService>();
            var processEventService = Fake.Of<IProcessEventService>();

            var skinService = new SkinService(Fake.Of<IAtlasResources>());
            var defaultPack = new DefaultExchangeStoreItem(-1, "Default", "Default", 0, Planet.Enums.Store.ClientExchangeType.SkinPack);
            var pirate = new DefaultExchangeStoreItem((int) Skin.Pirate, "Pirate", "Pirate", -1, Planet.Enums.Store.ClientExchangeType.Skin);
            // The Single on the next lookup requires exactly one skin under the pack's id, and the
            // assert after it requires that skin to map back to the pack.
            skinService.Initialize(new List<IExchangeStoreItem> { defaultPack, pirate });

            var processActionService = new ProcessActionService(
                (IActionFactory) Activator.CreateInstance(ClientType("Planet.Model.Network.Protobuf.Action.ActionFactory"),
                    Fake.Of<IOptions>()),
                Fake.Of<IThreadController>());
            processActionService.InitializeNetworkService(network);
            // Set to MainMenu before the skin change; the assert later expects the change to be
            // sent as an action.
            processActionService.SetGameState(GameState.MainMenu);

            var kernel = new Ninject.StandardKernel();
            kernel.Bind<IProcessActionService>().ToConstant(processActionService);
            // The options service gets no action service in its constructor; the test binds one in
            // the static kernel before ChangeSkin runs.
            UnityInjector.Kernel = kernel;
            IOptionsService optionsService = new OptionsService(processEventService);
            IExchangeStoreItem chosen = skinService.GetSkinsBySkinPackId(defaultPack.Id).Single();
            Assert.Same(defaultPack, skinService.GetSkinPackBySkinId(chosen.Id));

            optionsService.ChangeSkin(chosen.Id);

            // Exactly one SendAction must reach the network, and its first argument is the
            // ProtoAction that was built.
            KeyValuePair<string, object[]> call = Assert.Single(Fake.For(network).Calls, c => c.Key == nameof(INetworkService.SendAction));
            var action = (ProtoAction) call.Value[0];
            Assert.Equal(pMessage.Type.CHANGE_SKIN_ACTION, action.ProtoActionType);
            Assert.Equal((int) Skin.Pirate, action.Msg.change_skin_action.skin);
        }

        [Fact]
        public void ATutorialGoalCompletesAndTheNextOneStarts()
        {
            var player = Fake.Of<IPlayerController>();
            var input = Fake.Of<IUserInputService>();
            var tutorial = new TutorialService(input,
                Fake.Of<IProcessEventService>(),
                Fake.Of<IProcessActionService>(),
                player,
                Fake.Of<IMap>(),
                Fake.Of<IBlockSet>(),
                Fake.Of<IDelayedStartLauncher>(),
                Fake.Of<IThreadController>());
            var completions = new List<bool>();
            tutorial.CompleteGoal += completions.Add;

            tutorial.Start();
            // With index 0, the first goal is Movement.
            tutorial.Reset(0);
            TutorialGoal first = tutorial.CurrentGoal;
            Assert.Equal(TutorialGoalType.Movement, first.Type);
            first.Activate();

            // The handler's seven arguments are position, two floats, a long, a bool and two
            // nulls; a mismatch would make DynamicInvoke throw.
            Fake.For(player).Raise("TransformChanged", new Vector3(0, 50, 0), 0f, 0f, 0L, false, null, null);
            Fake.For(player).Raise("TransformChanged", new Vector3(2, 50, 1), 0f, 0f, 0L, true, null, null);
            // The first two moves do not complete the goal: (2, 50, 1) lies √5, about 2.24, from
            // the start in x and z.
            Assert.Empty(completions);
            // A move to (6, 50, 0), 6 units from the start, completes the goal and reports false.
            Fake.For(player).Raise("TransformChanged", new Vector3(6, 50, 0), 0f, 0f, 0L, true, null, null);
            Assert.Equal(new[] { false }, completions);
            // The completed goal has removed its TransformChanged handler, so further moves no
            // longer reach it.
            Assert.False(Fake.For(player).Has("TransformChanged"));

            TutorialGoal next = tutorial.NextGoal;
            Assert.Same(next, tutorial.CurrentGoal);
            // Completing the goal advanced the current goal to index 1, the one NextGoal returns.
            Assert.Equal(1, tutorial.CurrentTutorialGoalIndex);
            Assert.Equal(TutorialGoalType.Look, next.Type);
            next.Activate();
            Fake.For(input).Raise("Look", Quaternion.Euler(0, 0, 0));
            // Turning from 0 to 100 degrees about the vertical axis completes the Look goal, which
            // adds a second false.
            Fake.For(input).Raise("Look", Quaternion.Euler(0, 100, 0));
            Assert.Equal(new[] { false, false }, completions);
        }
    }
}
