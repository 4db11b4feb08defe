// Tests of the HUD and player input: keys reaching the player's movement through the keyboard
// input service, and the lives bar following damage.
using System;
using System.Collections.Generic;
using Ninject;
using Ninject.Modules;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Service.Localization;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.View.Game.HUD.Stats.LivesStats;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class HudInputTests : IDisposable
    {
        class InputModule : NinjectModule
        {
            public override void Load()
            {
                Bind<IFingerGesturesWrapper>().To<FingerGesturesWrapper>().InSingletonScope();
                Bind<IFingerInputService>().To<FingerInputService>().InSingletonScope();
                Bind(typeof(IKeyboardInputService)).To(Type.GetType("Planet.Service.KeyboardInputService, Planet", true)).InSingletonScope();
                Bind(typeof(IInputServiceFactory)).To(Type.GetType("Planet.Service.UserInput.InputServiceFactory, Planet", true));
            }
        }

        /// <summary>English only; the lives bar shows no text.</summary>
        class EnglishOnly : ILocalizationService
        {
            public event Action LocalizationChanged { add { } remove { } }
            public SystemLanguage CurrentLanguage => SystemLanguage.English;
            public IList<SystemLanguage> SupportedLocalizations => new List<SystemLanguage> { SystemLanguage.English };
            public void ChangeLocalization(string localization) { }
        }

        public HudInputTests() => EngineLoop.Reset();

        public void Dispose()
        {
            EngineLoop.Reset();
            UnityInjector.Kernel = null;
        }

        [Fact]
        public void HeldKeyMovesThePlayerForwardThroughTheKeyboardInputService()
        {
            IKernel kernel = UnityInjector.CreateKernel(new InputModule());
            // The survival input service, as a survival game gets it; only the keyboard is
            // registered, the on-screen controls are not used here.
            var inputType = Type.GetType("Planet.Service.UserInput.SurvivalUserInputService, Planet", true);
            dynamic input = Activator.CreateInstance(inputType, kernel.Get<IInputServiceFactory>(), null, null, null);
            input.EventService = kernel.Get<IUnityEventService>();
            var moves = new List<Vector2>();
            inputType.GetEvent("Move").AddEventHandler((object)input, new Action<Vector2>(moves.Add));
            input.RegisterKeyboardController();
            input.Enable();

            EngineLoop.PressKey(KeyCode.W);
            EngineLoop.Frame(1f / 30f);
            EngineLoop.Frame(1f / 30f);
            EngineLoop.ReleaseKey(KeyCode.W);
            EngineLoop.Frame(1f / 30f);

            // One move forward while the key is held, one stop when it is let go.
            Assert.Equal(new[] { new Vector2(0f, 1f), Vector2.zero }, moves);

            input.Disable();
            EngineLoop.PressKey(KeyCode.W);
            EngineLoop.Frame(1f / 30f);
            Assert.Equal(2, moves.Count);
        }

        [Fact]
        public void LivesViewFollowsDamage()
        {
            // The lives bar prefab: ten heart icons named by their place.
            var root = new GameObject("LivesStats");
            for (var i = 0; i < 10; i++)
            {
                var heart = new GameObject(i.ToString());
                heart.transform.SetParent(root.transform, false);
                heart.AddComponent<UISprite>();
            }

            var viewType = Type.GetType("Planet.View.Game.HUD.Stats.LivesStats.LivesStatsView, Planet", true);
            var view = (ILivesStatsView)Activator.CreateInstance(viewType, new UnityGameObject(root), null);
            ((Planet.View.View)view).LocalizationService = new EnglishOnly();
            var controllerType = Type.GetType("Planet.Controller.Game.HUD.Stats.LivesStats.LivesStatsController, Planet", true);
            var lives = (ILivesStatsController)Activator.CreateInstance(controllerType, view);

            lives.SetValue(20, false);
            // Three points of damage: 17 left is eight full hearts, one half and one empty.
            lives.SetValue(17, false);

            var sprites = root.GetComponentsInChildren<UISprite>(true);
            Assert.Equal(17, lives.CurrentValue);
            Assert.Equal(8, Array.FindAll(sprites, s => s.spriteName == "life-full").Length);
            Assert.Equal("life-half", root.transform.Find("8").GetComponent<UISprite>().spriteName);
            Assert.Equal("life-empty", root.transform.Find("9").GetComponent<UISprite>().spriteName);
        }
    }
}
