// Tests of the options screen and the weather: an option changed through the options controller
// is kept across a restart, and a weather update from the server reaches the weather controller.
using System;
using System.Collections.Generic;
using System.Reflection;
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Environment;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Options;
using Planet.Enums.View;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Network.Protobuf;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Friendship;
using Planet.Service.Mail;
using Planet.Service.Map;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Tools;
using Planet.View;
using Planet.View.Environment;
using Planet.View.Shared.Options;
using protocol;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The collection keeps these tests from running alongside the other engine tests, whose static
    /// state EngineLoop.Reset clears.
    /// </summary>
    [Collection("Engine")]
    public class OptionsTests : IDisposable
    {
        /// <summary>The parts a test does not look at: every call does nothing.</summary>
        public class Inert : DispatchProxy
        {
            /// <summary>
            /// A new proxy is made for each Fake call; all of its members are inert and return
            /// defaults.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var type = targetMethod.ReturnType;
                // System.Void counts as a value type, and CreateInstance would throw on it, so it
                // is excluded; reference types, interfaces included, get null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        private static T Fake<T>() => DispatchProxy.Create<T, Inert>();

        public OptionsTests() => EngineLoop.Reset();

        public void Dispose() => EngineLoop.Reset();

        [Fact]
        public void OptionChangedThroughTheOptionsControllerIsKeptAcrossARestart()
        {
            // The try/finally clears the prefs and saves the empty state to storage even when an
            // assert fails, so a later restart reads nothing left over from this test.
            PlayerPrefs.DeleteAll();
            try
            {
                // With the prefs deleted, a fresh service falls back to defaults, so night starts
                // enabled.
                var optionsService = new OptionsService(Fake<IProcessEventService>());
                Assert.False(optionsService.Options.DisableNight);
                var view = new OptionsViewStandIn();
                // Click and Slide invoke the view's events directly and would throw with no
                // handler, so the test depends on the controller subscribing while it is
                // constructed.
                var controller = new OptionsController(Fake<IViewStack>(), view, Fake<IWindowsService>(), optionsService,
                    Fake<ISetupProtocolSettings>(), Fake<IViewControllerFactory>(), Fake<IAudioController>(),
                    Fake<IAdsToolsController>(), Fake<IMailService>(), Fake<IFriendshipService>());

                // The player turns the night off and pulls the view distance to its far end.
                view.Click(OptionsItemType.DisableNight);
                // 1f is the slider's far end, which the asserts expect to set the look radius to
                // Options.MaxLookRadius.
                view.Slide(OptionsItemType.ViewDistance, 1f);

                Assert.True(optionsService.Options.DisableNight);
                Assert.Equal(Options.MaxLookRadius, optionsService.Options.ChunkletLookRadius);
                // The screen shows the values anew after each change.
                Assert.Equal(2, view.Refreshes);

                Restart();

                // A second service reads the values back from storage after Restart, not from the
                // first service's copy.
                var reloaded = new OptionsService(Fake<IProcessEventService>());
                Assert.True(reloaded.Options.DisableNight);
                Assert.Equal(Options.MaxLookRadius, reloaded.Options.ChunkletLookRadius);
            }
            finally
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.Save();
            }
        }

        [Fact]
        public void WeatherUpdateFromTheServerReachesTheWeatherController()
        {
            var sunLight = new SunLightStandIn();
            var weatherView = new WeatherView(new UnityGameObject(new GameObject("Weather")));
            var weather = new WeatherController(weatherView, sunLight, Fake<IAudioController>(), Fake<IUnityEventService>());
            var factory = new EnvironmentFactoryStandIn(weather);
            var environment = new EnvironmentController(new UnityGameObject(new GameObject("Sky")), sunLight,
                Fake<ILightCalculationService>(), factory, new Options(), Fake<IRender>(), Fake<ITimeController>(), Fake<IMap>());
            // Inert transforms are enough to enable the environment; here only its weather path is
            // exercised.
            environment.Enable(Fake<ITransform>(), Fake<ITransform>());

            // The survival game hands the server's weather on to its environment.
            var processEventService = new ProcessEventService();
            processEventService.WeatherUpdated += environment.ToggleWeatherState;

            var message = new pMessage
            {
                type = pMessage.Type.WEATHER_UPDATED_EVENT,
                weather_updated_event = new pWeatherUpdatedEvent { state = pWeatherState.THUNDER }
            };
            // The factory turns the message into an event, and ProcessEvent on it raises
            // WeatherUpdated on the service, which calls ToggleWeatherState.
            new ProtoEventFactory().Create(message).ProcessEvent(processEventService);

            // The environment asked the factory for a weather controller exactly once, and got
            // back the one built above.
            Assert.Equal(1, factory.WeatherControllersCreated);
            Assert.Equal(pWeatherState.THUNDER, weather.WeatherState);
            Assert.Equal(pWeatherState.THUNDER, weatherView.State);
            // The thunder state reached the controller, its view and the sun light; the sun light
            // started at CLEAR, so a change shows.
            Assert.Equal(pWeatherState.THUNDER, sunLight.Weather);
        }

        /// <summary>
        /// PlayerPrefs of a new process: the engine stand-in drops its in-memory copy and reads storage.
        /// </summary>
        private static void Restart()
        {
            var unload = typeof(PlayerPrefs).GetMethod("Unload", BindingFlags.Static | BindingFlags.NonPublic);
            // If Unload is missing, this gives a clear failure instead of a NullReferenceException
            // on Invoke.
            Assert.NotNull(unload);
            unload.Invoke(null, null);
        }

        /// <summary>The options screen as the player works it: clicks and slides.</summary>
        private class OptionsViewStandIn : IOptionsView
        {
            /// <summary>
            /// Only these two events are raised by Click and Slide; the remaining ones exist to
            /// satisfy IOptionsView.
            /// </summary>
            public event Action<OptionsItemType> ClickableOptionsItemClicked;
            public event Action<OptionsItemType, float> SliderOptionsItemChanged;
            public event Action<OptionsItemType, int> NamedValuesSliderOptionsItemChanged;
            public event Action EscapePressed;
            public event Action Destroyed;
            public event Action<bool> StateChanged;

            public int Refreshes { get; private set; }
            public TestableGameObject Obj => null;
            public bool Enabled { get; set; }
            public bool IsShown { get; private set; }

            /// <summary>
            /// The event is invoked with no null check, so a click with no subscriber throws
            /// NullReferenceException.
            /// </summary>
            public void Click(OptionsItemType itemType) => ClickableOptionsItemClicked(itemType);
            public void Slide(OptionsItemType itemType, float value) => SliderOptionsItemChanged(itemType, value);

            public void Initialize() { }
            public void Initialize(OptionsItemType type = OptionsItemType.All) { }
            /// <summary>
            /// The controller calls this to show the values again, so each call counts as one
            /// refresh.
            /// </summary>
            public void InitializeOptionsItem(bool inGame) => Refreshes++;
            public void SelectGroup(OptionsGroupType groupType) { }
            public void SetEnableTutorialState(bool state) { }
            public void HighlightItem(OptionsItemType itemType) { }
            public void ShowGroupButtons() { }
            public void HideGroupButtons() { }
            public void SetChunkRentGroupState(bool enable) { }
            public void DisableBackground() { }
            public void EnableBackground() { }
            public void Close() => IsShown = false;
            public void Show() => IsShown = true;
            public void Show(int zIndex) => IsShown = true;
            public IList<IReleasable> Release() => new List<IReleasable>();
        }

        /// <summary>Notes the weather it is told.</summary>
        private class SunLightStandIn : ISunLightService
        {
            public event Action LightLevelChanged;
            public int CurrentLightLevelOffset => 0;
            public bool NightVision { get; set; }
            /// <summary>
            /// Starts at CLEAR, so the thunder assert proves WeatherChanged was called.
            /// </summary>
            public pWeatherState Weather { get; private set; } = pWeatherState.CLEAR;
            public void Enable() { }
            public void Disable() { }
            public void WeatherChanged(pWeatherState weatherState) => Weather = weatherState;
        }

        /// <summary>The sky's parts do nothing; the weather controller is the real one.</summary>
        private class EnvironmentFactoryStandIn : IEnvironmentControllersFactory
        {
            private readonly IWeatherController _weatherController;

            public EnvironmentFactoryStandIn(IWeatherController weatherController) => _weatherController = weatherController;

            public int WeatherControllersCreated { get; private set; }

            public ICloudsController CreateCloudsController() => Fake<ICloudsController>();
            public ISunController CreateSunController() => Fake<ISunController>();
            public IStarsController CreateStarsController() => Fake<IStarsController>();
            public IMoonController CreateMoonController() => Fake<IMoonController>();
            public ISkyCameraController CreateSkyCameraController() => Fake<ISkyCameraController>();

            public IWeatherController CreateWeatherController()
            {
                WeatherControllersCreated++;
                // Every call hands back the same controller given to the constructor, so the test
                // can inspect the one the environment uses.
                return _weatherController;
            }
        }
    }
}
