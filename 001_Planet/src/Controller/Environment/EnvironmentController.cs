/*
 * Runs the sky and surroundings around the player. Enable creates the sky camera, clouds, sun,
 * stars, moon and weather controllers, resets the tracked environments and applies the one at the
 * head position; most other members use those controllers, so Enable must run first. Two
 * environments are read from block ids: the head environment drives portal notification and
 * underwater fog, and the camera environment sets fog distances, background and cloud colours, and
 * which sky objects show. Light intensity from the sunlight service scales those colours. Option
 * snapshots let UpdateSettings apply only what changed, and the class also turns map light data
 * into per-block light levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Environment;
using Planet.Enums.Environment;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment
{
    public class EnvironmentController : TestableComponent, IEnvironmentController, Uniject.Interface.IReleasable
    {
        private const byte MaxLightLevel = 15;
        private const byte MinLightLevel = 0;
        private static readonly Color BackgroundBaseColor = new Color32(183, 212, 236, 255);
        private static readonly Color CloudsInWaterColor = new Color32(98, 161, 161, 255);
        private static readonly Color InLavaBaseColor = new Color32(185, 50, 50, 255);
        private static readonly Color InPortalBaseColor = new Color32(185, 50, 185, 255);
        private static readonly Color InWaterBaseColor = new Color32(107, 158, 158, 255);
        /// <summary>
        /// Indexed by (int)EnvironmentType, so the order here must follow the enum's numeric
        /// values; CloudsColors uses the same order.
        /// </summary>
        private static readonly Color[] BackgroundColors = 
        {
            BackgroundBaseColor,

            InWaterBaseColor,
            InLavaBaseColor,
            InPortalBaseColor
        };
        private static readonly Color CloudsBaseColor = Color.white;
        private static readonly Color[] CloudsColors =
        {
            CloudsBaseColor,

            CloudsInWaterColor,
            InLavaBaseColor,
            InPortalBaseColor
        };

        protected readonly IEnvironmentControllersFactory EnvironmentControllersFactory;
        protected readonly ILightCalculationService LightCalculationService;
        protected readonly IMap Map;
        protected readonly IOptions Options;
        protected readonly ISunLightService SunLightService;
        private readonly IRender _render;
        private readonly ITimeController _timeController;
        /// <summary>
        /// IsDisableNight and the _current... fields are snapshots of the option values last
        /// applied, which UpdateSettings compares against to detect changes.
        /// </summary>
        protected bool IsDisableNight;
        protected IMoonController MoonController;
        protected IStarsController StarsController;
        protected ISunController SunController;
        protected IWeatherController WeatherController;
        private ICloudsController _cloudsController;
        private bool _currentCloudsEnableValue;
        private bool _currentFancyGraphicsValue;
        private float _currentDarkAreaBrightness;
        private float _light = 1f;
        private bool _isWeatherEnabled;
        private ISkyCameraController _skyCameraController;
        private bool _enableEnvironmentRenderers;
        public float Light
        {
            get
            {
                return _light;
            }
            set
            {
                // Setting Light recolours the sky for the camera environment. The background
                // changes only while environment renderers are enabled; the cloud base colour and
                // fog colour always change.
                _light = value;
                if (_enableEnvironmentRenderers)  _skyCameraController.BackgroundColor = GetBackgroundColor(CurrentCameraEnvironment);
                _cloudsController.Color = GetCloudsColor(CurrentCameraEnvironment);
                _render.FogColor = GetFogColor(CurrentCameraEnvironment);
            }
        }

        public bool WaterBreathing { get; private set; }

        /// <summary>
        /// Static, so these values are shared by every instance of this class and its subclasses.
        /// </summary>
        protected static EnvironmentType CurrentEnvironment = EnvironmentType.Unknown;
        protected static EnvironmentType CurrentCameraEnvironment = EnvironmentType.Unknown;
        public EnvironmentType CurrentEnvironmentType
        {
            get
            {
                return CurrentEnvironment;
            }
        }

        public event Action EnterPortalNotify;
        public event Action LightLevelChanged;
        
        public EnvironmentController([Resource("Prefabs/Environment/Sky", ScenePath = "ActiveGameObject", DontCreateDuplicates = true)] TestableGameObject obj,
            ISunLightService sunLightService,
            ILightCalculationService lightCalculationService,
            IEnvironmentControllersFactory environmentControllersFactory,
            IOptions options,
            IRender render,
            ITimeController timeController,
            IMap map)
            : base(obj)
        {
            SunLightService = sunLightService;
            EnvironmentControllersFactory = environmentControllersFactory;
            Options = options;
            _render = render;
            _timeController = timeController;
            Map = map;
            LightCalculationService = lightCalculationService;
            // Light-level changes from the sun service recompute Light and notify listeners.
            SunLightService.LightLevelChanged += SunLightServiceLightLevelChanged;
            _currentCloudsEnableValue = Options.EnableClouds;
            _currentFancyGraphicsValue = Options.FancyGraphics;
            _currentDarkAreaBrightness = Options.DarkAreaBrightness;
            IsDisableNight = Options.DisableNight;
            LightCalculationService.SetLightCoef(_currentDarkAreaBrightness);
            // The sky object stays hidden until Enable.
            Obj.SetActive(false);
        }

        public void ChangeEnvironmentByBlockId(byte blockId, bool force = false)
        {
            var environment = GetEnvironment(blockId);
            // Unless forced, a repeat of the same environment does nothing, so EnterPortalNotify
            // fires once per entry into a portal block.
            if (!force && environment == CurrentEnvironment)
            {
                return;
            }
            CurrentEnvironment = environment;
            if (CurrentEnvironment == EnvironmentType.Portal)
            {
                OnEnterPortalNotification();
            }
        }

        public void ChangeEnvironmentByTransform(ITransform headTransform)
        {
            ChangeEnvironmentByBlockId(Map.GetBlockData(Vector3i.Unity2MapPosition(headTransform.Position)).Id);
        }

        public void ChangeCameraEnvironment(byte blockId, bool force = false)
        {
            var environment = GetEnvironment(blockId);
            if (!force && environment == CurrentCameraEnvironment)
            {
                return;
            }
            SetCameraEnvironment(environment);
        }

        /// <summary>
        /// The null checks cover sub-controllers that Enable has not yet created.
        /// </summary>
        public virtual void Disable()
        {
            Obj.SetActive(false);
            _render.Fog = false;
            if (_skyCameraController != null) _skyCameraController.SetActive(false);
            if (_cloudsController != null) _cloudsController.SetActive(false);
            if (SunController != null) SunController.SetActive(false);
            if (StarsController != null) StarsController.SetActive(false);
            if (MoonController != null) MoonController.SetActive(false);
            SunLightService.Disable();
        }

        public virtual void Enable(ITransform headTransform, ITransform cameraTransform)
        {
            // Options are snapshotted first, so later UpdateSettings calls compare against the
            // state applied here.
            _currentCloudsEnableValue = Options.EnableClouds;
            _currentFancyGraphicsValue = Options.FancyGraphics;
            _currentDarkAreaBrightness = Options.DarkAreaBrightness;
            IsDisableNight = Options.DisableNight;
            Obj.SetActive(true);
            _skyCameraController = EnvironmentControllersFactory.CreateSkyCameraController();
            _skyCameraController.SetFollowCamera(cameraTransform);
            _skyCameraController.SetActive(true);
            _cloudsController = EnvironmentControllersFactory.CreateCloudsController();
            _cloudsController.SetActive(Options.EnableClouds);
            SunController = EnvironmentControllersFactory.CreateSunController();
            StarsController = EnvironmentControllersFactory.CreateStarsController();
            MoonController = EnvironmentControllersFactory.CreateMoonController();
            // The weather controller is kept across Enable calls and is created only when none
            // exists, for example after Release cleared it.
            WeatherController = WeatherController ?? EnvironmentControllersFactory.CreateWeatherController();
            // Resetting both to Unknown makes the following calls apply the environment even if it
            // is unchanged, since GetEnvironment never returns Unknown.
            CurrentEnvironment = EnvironmentType.Unknown;
            CurrentCameraEnvironment = EnvironmentType.Unknown;
            // The camera environment is read from the head position here, not from the camera
            // transform.
            ChangeCameraEnvironment(Map.GetBlockData(Vector3i.Unity2MapPosition(headTransform.Position)).Id);
            _timeController.Tick += TimeControllerOnTick;
            ChangeEnvironmentByTransform(headTransform);
            // Light is set last so the current intensity is applied to the background, clouds and
            // fog chosen above.
            Light = LightCalculationService.GetLightIntensityByOffset(SunLightService.CurrentLightLevelOffset);
        }

        public void ToggleWeatherState(protocol.pWeatherState weatherState)
        {
            WeatherController.ToggleWeatherState(weatherState);
            // Any state other than CLEAR counts as weather: sun, stars and moon are hidden, and
            // TimeControllerOnTick stops the sun glow on clouds.
            _isWeatherEnabled = weatherState != protocol.pWeatherState.CLEAR;
            SunController.SetActive(!_isWeatherEnabled);
            StarsController.SetActive(!_isWeatherEnabled);
            MoonController.SetActive(!_isWeatherEnabled);
        }

        public void EnableNightVision(bool state)
        {
            SunLightService.NightVision = state;
        }

        public byte GetBlockLightLevel(Vector3i position)
        {
            // Full light (15) is returned when the sun offset is zero and the block sees the sky,
            // or whenever night vision is on.
            var result = MaxLightLevel;
            if (SunLightService.CurrentLightLevelOffset != 0 || !LightCalculationService.CanBlockSeeTheSky(position))
            {
                if (!SunLightService.NightVision)
                {
                    var blockData = Map.GetBlockData(position);
                    if (!blockData.IsTransparent)
                    {
                        // Opaque blocks return byte.MaxValue instead of a light level.
                        return byte.MaxValue;
                    }
                    // The level is the largest of zero, sky light shifted by the sun offset, and
                    // block light. For example, sky light 12, offset -5 and block light 4 give
                    // max(0, 7, 4) = 7.
                    result = (byte)MathU.Max(MinLightLevel, blockData.SkyLight + SunLightService.CurrentLightLevelOffset, blockData.BlockLight);
                }
            }
            return result;
        }

        public float GetBlockIllumination(Vector3i blockPosition)
        {
            var blockData = Map.GetBlockData(blockPosition);
            // Uses the same level formula as GetBlockLightLevel, but without the sky, night-vision
            // and opacity checks; the level then indexes the static LightCoef table.
            var lightLevel = (byte)MathU.Max(MinLightLevel, blockData.SkyLight + SunLightService.CurrentLightLevelOffset, blockData.BlockLight);
            return Planet.Service.Map.LightCalculationService.LightCoef[lightLevel];
        }

        public float GetLightIntensityByLightLevel(byte lightLevel)
        {
            return LightCalculationService.GetLightIntensityByLightLevel(lightLevel);
        }

        public void Init(long ticks)
        {
            _timeController.Init(ticks);
        }

        public Color LightLevelToColor(byte lightLevel)
        {
            var i = LightCalculationService.GetLightIntensityByLightLevel(lightLevel);
            return new Color(i, i, i, 1);
        }

        public virtual void UpdateSettings()
        {
            if (_currentCloudsEnableValue!= Options.EnableClouds)
            {
                // Clouds become active only while the camera is in air, matching
                // SetCameraEnvironment.
                _cloudsController.SetActive(Options.EnableClouds && CurrentCameraEnvironment == EnvironmentType.Air);
                if (Options.EnableClouds)
                {
                    _cloudsController.Color = GetCloudsColor(CurrentCameraEnvironment);
                }
                _currentCloudsEnableValue = Options.EnableClouds;
            }

            if (_currentFancyGraphicsValue!= Options.FancyGraphics)
            {
                // A FancyGraphics change only raises LightLevelChanged, so listeners can recompute
                // their lighting.
                OnLightLevelChanged();
                _currentFancyGraphicsValue = Options.FancyGraphics;
            }

            // The float brightness is compared with a 0.001 tolerance rather than exact equality.
            if (Math.Abs(_currentDarkAreaBrightness - Options.DarkAreaBrightness) > .001f)
            {
                LightCalculationService.SetLightCoef(Options.DarkAreaBrightness);
                _currentDarkAreaBrightness = Options.DarkAreaBrightness;
                // Recomputes light with the new coefficient and notifies listeners.
                SunLightServiceLightLevelChanged();
            }
        }

        public void SetFogDistancesUnderWater(bool isWaterBreathing)
        {
            WaterBreathing = isWaterBreathing;
            // Only the head environment is checked. If the head is not in water, the stored flag
            // takes effect the next time SetCameraEnvironment picks the water case.
            switch (CurrentEnvironmentType)
            {
                case EnvironmentType.Water:
                    {
                        _render.FogEndDistance = WaterBreathing ? 25 : 19;
                    }
                    break;
            }
        }

        private Color GetBackgroundColor(EnvironmentType env)
        {
            // Multiplying by the light scales alpha too, so alpha is reset to 1; GetCloudsColor
            // and GetFogColor do the same.
            var result = BackgroundColors[(int)env] * _light;
            result.a = 1;
            return result;
        }

        private Color32 GetCloudsColor(EnvironmentType env)
        {
            var result = CloudsColors[(int)env] * _light;
            result.a = 1;
            return result;
        }

        private EnvironmentType GetEnvironment(byte blockId)
        {
            // Ids 8 and 9 map to water, 10 and 11 to lava, 90 to portal, and every other id to
            // air.
            switch (blockId)
            {
                case 8:
                case 9:
                    return EnvironmentType.Water;
                case 10:
                case 11:
                    return EnvironmentType.Lava;
                case 90:
                    return EnvironmentType.Portal;
                default:
                    return EnvironmentType.Air;
            }
        }

        private Color32 GetFogColor(EnvironmentType env)
        {
            // Fog reads the background table, so the fog matches the sky colour.
            var result = BackgroundColors[(int)env] * _light;
            result.a = 1;
            return result;
        }
        private void OnEnterPortalNotification()
        {
            if (EnterPortalNotify != null)
            {
                EnterPortalNotify();
            }
        }

        protected virtual void OnLightLevelChanged()
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null call.
            var handler = LightLevelChanged;
            if (handler != null)
            {
                handler();
            }
        }

        public void EnableEnvironmentRenderers(bool value)
        {
            _enableEnvironmentRenderers = value;
            // With renderers off, the background is black and clouds stay off even if enabled in
            // options.
            if (_skyCameraController!=null) _skyCameraController.BackgroundColor = value?GetBackgroundColor(CurrentCameraEnvironment): Color.black;
            if (_cloudsController != null) _cloudsController.SetActive(_currentCloudsEnableValue && value);
            if (StarsController != null) StarsController.IsVisible = value;
            if (MoonController != null) MoonController.IsVisible = value;
            if (SunController != null) SunController.IsVisible = value;
        }

        private void SetCameraEnvironment(EnvironmentType environmentType)
        {
            // First resets to the enclosed look: fog starting at distance 0, with clouds and sky
            // objects hidden. The Air case below turns them back on.
            _render.Fog = true;
            _render.FogStartDistance = 0;
            _render.FogColor = GetFogColor(environmentType);
            _skyCameraController.BackgroundColor = GetBackgroundColor(environmentType);
            _cloudsController.SetActive(false);
            StarsController.IsVisible = false;
            MoonController.IsVisible = false;
            SunController.IsVisible = false;
            switch (environmentType)
            {
                case EnvironmentType.Air:
                    {
                        // In air, fog distances follow the look radius, which overrides the start
                        // distance of 0 set above.
                        SetFogDistancesAccordingToLookRadius(Options.ChunkletLookRadius);
                        _cloudsController.SetActive(Options.EnableClouds);
                        StarsController.IsVisible = true;
                        MoonController.IsVisible = true;
                        SunController.IsVisible = true;
                        _cloudsController.Color = GetCloudsColor(environmentType);
                    }
                    break;
                case EnvironmentType.Water:
                    {
                        // Water breathing pushes the fog end from 19 to 25.
                        _render.FogEndDistance = WaterBreathing ? 25 : 19;
                    }
                    break;
                case EnvironmentType.Lava:
                    {
                        _render.FogEndDistance = 2;
                    }
                    break;
                case EnvironmentType.Portal:
                    {
                        _render.FogEndDistance = 1;
                    }
                    break;
                default:
                    // Any other value, such as Unknown, throws before CurrentCameraEnvironment is
                    // updated.
                    throw new ArgumentOutOfRangeException("environmentType");
            }
            // Stored last, so ChangeCameraEnvironment compares against the environment actually
            // applied.
            CurrentCameraEnvironment = environmentType;
        }

        public void SetFogDistancesAccordingToLookRadius(int lookRadius)
        {
            // Fog ends 12 units and starts 4 units beyond lookRadius times Chunklet.SIZE.
            _render.FogEndDistance = lookRadius * Chunklet.SIZE + 12;
            _render.FogStartDistance = lookRadius * Chunklet.SIZE + 4;
        }

        protected void SunLightServiceLightLevelChanged()
        {
            // Light is updated before listeners are notified, so they see the new colours.
            Light = LightCalculationService.GetLightIntensityByOffset(SunLightService.CurrentLightLevelOffset);
            OnLightLevelChanged();
        }

        private void TimeControllerOnTick()
        {
            // Passing -1 makes the clouds drop the sun glow when night is disabled or weather is
            // active; otherwise the sun's ratio, position and rising flag drive the glow.
            _cloudsController.SetCloudColor(IsDisableNight || _isWeatherEnabled ? -1 : SunController.Ratio, (Vector3i)SunController.LocalPosition, SunController.IsSunRise);
        }

        public IList<Uniject.Interface.IReleasable> Release()
        {
            // Hands the weather controller to the caller and clears the field so the next Enable
            // creates a new one.
            var result = new List<Uniject.Interface.IReleasable>();
            if (WeatherController!=null)
            {
                result.Add(WeatherController);
            }
            WeatherController = null;
            return result;
        }
    }
}
