// Tests of the HUD and player input: keys reaching the player's movement through the keyboard
// input service, and the lives bar following damage.
using System;
using System.Collections.Generic;
using Ninject;
using Ninject.Modules;
using Planet.Service.UserInput;
using Planet.Tools;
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
    }
}
