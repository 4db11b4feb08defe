// Tests of the environment and the HUD: day and night following the server's tick through the
// time controller, and the lives bar following damage through the survival HUD controller.
using System;
using System.Linq;
using System.Reflection;
using Ninject;
using Planet.Controller;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Service.Localization;
using Planet.View.Game.HUD.Stats.LivesStats;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class EnvironmentHudTests : IDisposable
    {
        /// <summary>The HUD parts a test does not look at: every call does nothing.</summary>
        public class Idle : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var type = targetMethod.ReturnType;
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        /// <summary>English only; the lives bar shows no text.</summary>
        class EnglishOnly : ILocalizationService
        {
            public event Action LocalizationChanged { add { } remove { } }
            public SystemLanguage CurrentLanguage => SystemLanguage.English;
            public System.Collections.Generic.IList<SystemLanguage> SupportedLocalizations => new System.Collections.Generic.List<SystemLanguage> { SystemLanguage.English };
            public void ChangeLocalization(string localization) { }
        }

        public EnvironmentHudTests() => EngineLoop.Reset();

        public void Dispose()
        {
            EngineLoop.Reset();
            UnityInjector.Kernel = null;
        }

        [Fact]
        public void DayAndNightFollowTheServerTickThroughTheTimeController()
        {
            IKernel kernel = UnityInjector.CreateKernel();
            var timeType = Type.GetType("Planet.Controller.TimeController, Planet", true);
            var time = (ITimeController)Activator.CreateInstance(timeType, kernel.Get<IUnityEventService>());
            dynamic sunLight = Activator.CreateInstance(Type.GetType("Planet.Service.Environment.SunLightService, Planet", true), time);
            sunLight.Enable();

            // The server's tick 1000 is morning: full light.
            time.Init(1000);
            EngineLoop.Frame(0.05f);
            Assert.True(time.IsDay());
            Assert.Equal(0, (int)sunLight.CurrentLightLevelOffset);

            // Tick 16000 is past 20:00: the darkest night.
            time.Init(16000);
            EngineLoop.Frame(0.05f);
            Assert.True(time.IsNight());
            Assert.Equal(-11, (int)sunLight.CurrentLightLevelOffset);

            // Between the server's ticks the clock runs on by itself, 20 ticks a second, into the
            // sunrise, where the light starts to climb back.
            time.Init(21999);
            EngineLoop.Frames(4, 0.05f);
            Assert.Equal(22003, time.Ticks);
            Assert.True(time.IsSunRise());
        }

        [Fact]
        public void TheSkyHasManyCloudsEachDriftingSlowly()
        {
            IKernel kernel = UnityInjector.CreateKernel(new ApplicationModule());
            kernel.Get<Planet.Controller.Environment.ICloudsController>();
            Transform clouds = GameObject.Find("Sky/Clouds").transform;
            Assert.True(clouds.childCount > 10, clouds.childCount + " clouds");

            // Half a unit a second: a second of frames moves each cloud that far along x.
            float x = clouds.GetChild(0).localPosition.x;
            EngineLoop.Frames(30, 1f / 30f);
            Assert.InRange(clouds.GetChild(0).localPosition.x - x, 0.4f, 0.6f);
        }

        [Fact]
        public void LivesViewFollowsDamageThroughTheSurvivalHud()
        {
            // The lives bar prefab the client ships: ten heart icons named by their place.
            var root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/View/Game/HUD/Stats/LivesStats"));

            var viewType = Type.GetType("Planet.View.Game.HUD.Stats.LivesStats.LivesStatsView, Planet", true);
            var view = (ILivesStatsView)Activator.CreateInstance(viewType, new UnityGameObject(root), null);
            ((Planet.View.View)view).LocalizationService = new EnglishOnly();
            var livesType = Type.GetType("Planet.Controller.Game.HUD.Stats.LivesStats.LivesStatsController, Planet", true);
            var lives = (ILivesStatsController)Activator.CreateInstance(livesType, view);

            // The survival HUD with the real lives bar; its other parts do nothing here.
            var hudType = Type.GetType("Planet.Controller.Game.HUD.SurvivalHUDController, Planet", true);
            var constructor = hudType.GetConstructors().Single();
            var arguments = constructor.GetParameters()
                .Select(p => p.ParameterType == typeof(ILivesStatsController) ? lives : DispatchProxy.Create(p.ParameterType, typeof(Idle)))
                .ToArray();
            dynamic hud = constructor.Invoke(arguments);

            hud.SetHealth(20, false);
            // Three points of damage: 17 left is eight full hearts, one half and one empty.
            hud.SetHealth(17, false);

            var sprites = root.GetComponentsInChildren<UISprite>(true);
            Assert.Equal(17, lives.CurrentValue);
            Assert.Equal(8, Array.FindAll(sprites, s => s.spriteName == "life-full").Length);
            Assert.Equal("life-half", root.transform.Find("8").GetComponent<UISprite>().spriteName);
            Assert.Equal("life-empty", root.transform.Find("9").GetComponent<UISprite>().spriteName);
        }
    }
}
