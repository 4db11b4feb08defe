// Tests of the client's view and controller base types: a click on a button reaching its controller,
// the view stack's push / pop / modal rules, and options kept across a restart.
using System;
using System.Collections.Generic;
using System.Reflection;
using Ninject;
using Ninject.Modules;
using Planet.Ads;
using Planet.Controller;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.Localization;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View;
using Planet.View.MainMenu.GameModeView;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class ViewTests : IDisposable
    {
        private readonly IKernel _kernel;

        public ViewTests()
        {
            EngineLoop.Reset();
            _kernel = UnityInjector.CreateKernel(new ViewTestModule());
        }

        /// <summary>
        /// Runs after every test. It resets the engine loop again and clears the static
        /// UnityInjector.Kernel so that no kernel outlives the test that created it.
        /// </summary>
        public void Dispose()
        {
            EngineLoop.Reset();
            UnityInjector.Kernel = null;
        }

        /// <summary>
        /// xUnit builds a new instance of this class for every test, so each test resets the engine
        /// loop and gets its own kernel built from ViewTestModule's bindings.
        /// </summary>
        [Fact]
        public void ClickOnAButtonReachesItsControllersHandler()
        {
            // The view is resolved through the kernel, so the singleton UI root and localization
            // bound in ViewTestModule are the ones it is given.
            var view = _kernel.Get<GameModeView>();
            var controller = new GameModeController(view, new ViewStack(), new AdsTools());
            var clicked = new List<GameModeButtonType>();
            // Closed passes a GameModeButtonType, so adding clicked.Add as a handler records each
            // button that closed the controller, in order.
            controller.Closed += clicked.Add;
            controller.ShowView();

            // This assumes view.Obj is a UnityGameObject. It looks up the child named "Survival"
            // under the view's game object.
            var survivalButton = ((UnityGameObject)view.Obj).obj.transform.Find("Survival").gameObject;
            // UICamera.Click must report that it delivered the click before the recorded list is
            // checked.
            Assert.True(UICamera.Click(survivalButton));

            // One click must give exactly one Closed event, and that event must carry Survival.
            Assert.Equal(new[] { GameModeButtonType.Survival }, clicked);
        }

        [Fact]
        public void ViewStackShowsOnlyTheTopWindowAndModalsStackAboveIt()
        {
            // Ordinary windows and modal windows each get their own stack. Both main controllers
            // share one viewStack, which lets showing one of them hide the other.
            var viewStack = new ViewStack();
            var modalViewStack = new ModalViewStack();
            var ads = new AdsTools();
            var first = new GameModeController(_kernel.Get<GameModeView>(), viewStack, ads);
            var second = new GameModeController(_kernel.Get<GameModeView>(), viewStack, ads);

            // Push: showing a window hides the one below it.
            first.ShowView();
            second.ShowView();
            Assert.Equal(2, viewStack.Count);
            Assert.Same(second, viewStack.Peek());
            Assert.False(first.IsShown);
            Assert.True(second.IsShown);

            // A modal window goes on its own stack; the window beneath stays on the main stack.
            var dialog = new TestModalController(viewStack, modalViewStack, ads, _kernel.Get<TestModalView>());
            var question = new TestModalController(viewStack, modalViewStack, ads, _kernel.Get<TestModalView>());
            dialog.ShowView();
            Assert.Same(dialog, modalViewStack.Peek());
            Assert.Equal(2, viewStack.Count);
            Assert.True(dialog.IsShown);

            // A second modal hides the first; closing it shows the first again.
            question.ShowView();
            Assert.Equal(2, modalViewStack.Count);
            Assert.False(dialog.IsShown);
            question.Close();
            Assert.Same(dialog, modalViewStack.Peek());
            Assert.True(dialog.IsShown);
            Assert.False(question.IsShown);
            dialog.Close();
            Assert.False(modalViewStack.Any());

            // Pop: closing the top window shows the one beneath.
            second.Close();
            Assert.Equal(1, viewStack.Count);
            Assert.Same(first, viewStack.Peek());
            Assert.True(first.IsShown);
            Assert.False(second.IsShown);

            // Showing a window already in the stack moves it to the top, once.
            second.ShowView();
            first.ShowView();
            Assert.Equal(2, viewStack.Count);
            Assert.Same(first, viewStack.Peek());
        }

        [Fact]
        public void OptionsAreKeptAcrossARestart()
        {
            // Emptying PlayerPrefs first means no leftover value from an earlier run can make the
            // asserts pass. The finally block empties it again.
            PlayerPrefs.DeleteAll();
            try
            {
                var options = new Options();
                // Load reads from the store that was just emptied.
                options.Load();
                options.SetChunkletLookRadius(6);
                options.SetLanguage("Russian");
                options.SetLastSessionType(SessionType.Guest);
                // 1234567890123 is above the int maximum of 2147483647, so this round trip checks
                // that the id is kept as a full long.
                options.SetUserAuthId(1234567890123L);
                // The negative x checks that the sign survives storage.
                options.SetLastPosition(new Vector2i(-3, 7));
                options.SetDeferredPurchases(new Dictionary<string, string> { { "coins", "receipt" } });
                options.SetInvertYAxis(true);
                // Save hands the values to PlayerPrefs. Only saved values can survive Restart.
                options.Save();

                Restart();

                // A new Options object carries nothing over from the first one, so every value
                // here must come from storage.
                var reloaded = new Options();
                reloaded.Load();
                Assert.Equal(6, reloaded.ChunkletLookRadius);
                Assert.Equal("Russian", reloaded.CurrentLanguage);
                Assert.Equal(SessionType.Guest, reloaded.LastSessionType);
                Assert.Equal(1234567890123L, reloaded.UserAuthId);
                Assert.Equal(new Vector2i(-3, 7), reloaded.LastPosition);
                Assert.Equal("receipt", reloaded.DeferredPurchases["coins"]);
                Assert.True(reloaded.InvertYAxis);
                // A value never saved reads as its default.
                Assert.Equal(Constants.DefaultFieldOfView, reloaded.FieldOfView);
            }
            finally
            {
                // DeleteAll followed by Save writes the emptied state to storage as well as to
                // memory, so later tests start clean.
                PlayerPrefs.DeleteAll();
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// A new process starts without the values in memory and reads them from storage: the
        /// engine stand-in drops its in-memory copy.
        /// </summary>
        private static void Restart()
        {
            // Unload is looked up by reflection as a non-public static method of PlayerPrefs. If
            // it is missing, the NotNull assert fails the test plainly instead of Invoke throwing
            // a NullReferenceException. Invoke takes null twice because the method is static and
            // has no parameters.
            var unload = typeof(PlayerPrefs).GetMethod("Unload", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.NotNull(unload);
            unload.Invoke(null, null);
        }

        private class ViewTestModule : NinjectModule
        {
            /// <summary>
            /// Both bindings are singletons, so every view resolved within one test shares the same
            /// UI root and the same localization object.
            /// </summary>
            public override void Load()
            {
                Bind<IUIRootInheritor>().To<TestUIRoot>().InSingletonScope();
                Bind<ILocalizationService>().To<Localization>().InSingletonScope();
            }
        }

        public class TestModalView : OffsettableView
        {
            /// <summary>
            /// The game object parameter carries a prefab path and a ScenePath under "UI Root",
            /// which is the name TestUIRoot gives its own object.
            /// </summary>
            public TestModalView([Resource("Prefabs/View/Tests/ModalWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Returns no anchor list. The AdsTools in these tests reports banners as disabled.
            /// </summary>
            protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
            {
                return null;
            }
        }

        /// <summary>
        /// Passes its arguments straight to ModalViewController, so the test exercises only the
        /// base type's handling of the two stacks.
        /// </summary>
        private class TestModalController : ModalViewController
        {
            public TestModalController(IViewStack viewStack, IModalViewStack modalViewStack, IAdsToolsController adsToolsController, IOffsettableView view)
                : base(viewStack, modalViewStack, adsToolsController, view)
            {
            }
        }

        private class TestUIRoot : IUIRootInheritor
        {
            /// <summary>
            /// The object is created when TestUIRoot is built. Because of the singleton binding,
            /// there is one per kernel.
            /// </summary>
            private readonly GameObject _root = new GameObject("UI Root");

            public Transform Transform
            {
                get { return _root.transform; }
            }

            public Camera Camera
            {
                // No camera is supplied, so callers get null.
                get { return null; }
            }
        }

        /// <summary>
        /// The language is fixed to English. ChangeLocalization ignores its argument and only
        /// raises LocalizationChanged. The null-conditional call means nothing fails when no
        /// handler is attached.
        /// </summary>
        private class Localization : ILocalizationService
        {
            public event Action LocalizationChanged;

            public SystemLanguage CurrentLanguage
            {
                get { return SystemLanguage.English; }
            }

            public IList<SystemLanguage> SupportedLocalizations
            {
                get { return new[] { SystemLanguage.English }; }
            }

            public void ChangeLocalization(string localization)
            {
                LocalizationChanged?.Invoke();
            }
        }

        /// <summary>
        /// Ads tools with no banner: nothing is offset and nothing is shown.
        /// </summary>
        private class AdsTools : IAdsToolsController
        {
            /// <summary>
            /// These events satisfy the interface, and nothing in this class ever raises them.
            /// </summary>
            public event Action<Vector2i> BannerAdDisplayed;
            public event Action BannerAdFailedToLoad;
            public event Action BannerAdHid;
            public event Action<bool, AdsManager.OffsetDirection> BackgroundStateChanged;
            public event Action Clicked;
            public event Action DeadAreaChanged;

            public bool AdsAvailable
            {
                get { return false; }
            }

            public bool BannerAdsEnabled
            {
                get { return false; }
            }

            public Couple<int, AdsManager.OffsetDirection> BannerConfiguration
            {
                // No banner configuration exists, so this is null. DeadArea below is a zero-sized
                // Rect at the origin.
                get { return null; }
            }

            public Rect DeadArea
            {
                get { return new Rect(); }
            }

            public IView View
            {
                get { return null; }
            }

            public bool IsShown
            {
                get { return false; }
            }

            public void Close(bool forcibly = false)
            {
            }

            public void HideBanner()
            {
            }

            public void HideCloseButton()
            {
            }

            public void Initialize(AdsType enabledAdsTypes)
            {
            }

            /// <summary>
            /// A new empty list is returned, so callers get nothing to release rather than null.
            /// </summary>
            public IList<IReleasable> Release()
            {
                return new List<IReleasable>();
            }

            public void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection = AdsManager.OffsetDirection.None)
            {
            }

            public void ShowBanner()
            {
            }

            public void ShowCloseButton(Vector2i screenPosition)
            {
            }

            public void ShowView()
            {
            }
        }
    }
}
