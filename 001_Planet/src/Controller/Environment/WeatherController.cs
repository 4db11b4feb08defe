/*
 * Drives the weather view, the daylight and the rain sound from one pWeatherState.
 * ToggleWeatherState is the only place the state changes. It updates the view and the sun light
 * service, starts or stops the rain sound when the state crosses between precipitation and
 * non-precipitation, resets the lightning countdown and raises WeatherChanged. The per-frame
 * Update handler, subscribed in the constructor and removed in Release, scrolls both precipitation
 * textures and counts down to lightning. SetActive hides and mutes everything without losing the
 * state.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Audio;
using Planet.Enums.Environment;
using Planet.Service.Environment;
using Planet.View.Environment;
using protocol;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Environment
{
    /// <summary>
    /// Follows the weather the server sends: precipitation and thunder show the falling rain
    /// (its texture scrolls down every frame) with its sound and darken the daylight; thunder
    /// also strikes lightning around the sky from time to time; clear stops it all.
    /// </summary>
    public class WeatherController : IWeatherController
    {
        private const float PrecipitationHeight = 40f;
        private const float PrecipitationRadius = 30f;
        private const int PrecipitationSides = 8;
        private const float RainSpeed = 1.5f;
        private const float SnowSpeed = 0.2f;
        private const float MinLightningInterval = 3f;
        private const float MaxLightningInterval = 10f;
        private const float LightningDistance = 60f;

        private readonly IWeatherView _view;
        private readonly ISunLightService _sunLightService;
        private readonly IAudioController _audioController;
        private readonly IUnityEventService _eventService;

        private pWeatherState _weatherState = pWeatherState.CLEAR;
        private bool _isActive = true;
        /// <summary>
        /// Seconds left before the next strike. It is only counted down in THUNDER, which is
        /// reached through ToggleWeatherState, and that method sets it first.
        /// </summary>
        private float _timeToLightning;

        public WeatherController(IWeatherView view, ISunLightService sunLightService, IAudioController audioController, IUnityEventService eventService)
        {
            _view = view;
            _sunLightService = sunLightService;
            _audioController = audioController;
            _eventService = eventService;

            var precipitationMesh = BuildPrecipitationMesh();
            // One mesh serves both rain and snow; only their texture offsets differ in Update.
            _view.SetPrecipitationMesh(precipitationMesh, WeatherType.Rain);
            _view.SetPrecipitationMesh(precipitationMesh, WeatherType.Snow);
            _view.SetSplashRainMesh(BuildSplashMesh());
            _view.ToggleWeatherState(pWeatherState.CLEAR);

            _eventService.Update += EventServiceOnUpdate;
        }

        public event Action<pWeatherState> WeatherChanged;

        public pWeatherState WeatherState
        {
            get { return _weatherState; }
        }

        public void ToggleWeatherState(pWeatherState weatherState)
        {
            // Setting the same state again does nothing, so the rain sound is not restarted and
            // WeatherChanged is not raised twice.
            if (_weatherState == weatherState)
            {
                return;
            }

            // This is read before the field is overwritten because the audio choice depends on the
            // change, not on the new state alone. Going between PRECIPITATION and THUNDER touches
            // no sound. The sound starts only while active, but StopRain is called even when
            // inactive.
            var wasPrecipitation = IsPrecipitation(_weatherState);
            _weatherState = weatherState;
            _view.ToggleWeatherState(weatherState);
            _sunLightService.WeatherChanged(weatherState);

            if (IsPrecipitation(weatherState) && !wasPrecipitation && _isActive)
            {
                _audioController.PlayRain();
            }
            else if (!IsPrecipitation(weatherState) && wasPrecipitation)
            {
                _audioController.StopRain();
            }

            // The countdown restarts on every change, so a switch into THUNDER waits 3 to 10
            // seconds before the first strike.
            _timeToLightning = NextLightningInterval();

            var handler = WeatherChanged;
            if (handler != null)
            {
                handler(weatherState);
            }
        }

        /// <summary>
        /// While inactive (e.g. the camera is under water) nothing of the weather shows or sounds;
        /// the state is kept and comes back with it.
        /// </summary>
        public void SetActive(bool state)
        {
            // Only a real change touches the view or the sound.
            if (_isActive == state)
            {
                return;
            }

            _isActive = state;
            _view.SetActive(state);
            // Without precipitation there is no rain sound to start or stop.
            if (!IsPrecipitation(_weatherState))
            {
                return;
            }

            if (state)
            {
                _audioController.PlayRain();
            }
            else
            {
                _audioController.StopRain();
            }
        }

        public IList<IReleasable> Release()
        {
            // The frame handler and the listeners are detached first, so this controller does not
            // act after release; the view is handed back for the caller to release.
            _eventService.Update -= EventServiceOnUpdate;
            WeatherChanged = null;
            if (IsPrecipitation(_weatherState))
            {
                _audioController.StopRain();
            }

            return new List<IReleasable> { _view };
        }

        private void EventServiceOnUpdate()
        {
            // While inactive or without precipitation nothing scrolls, and the lightning countdown
            // is frozen too.
            if (!_isActive || !IsPrecipitation(_weatherState))
            {
                return;
            }

            var deltaTime = Time.deltaTime;
            // Offsets grow along V by 1.5 per second for rain and 0.2 for snow, and both scroll in
            // either precipitation state. Each is wrapped into [0, 1), which keeps the floats
            // small.
            _view.RainTextureOffset = Wrap(_view.RainTextureOffset + new Vector2(0, RainSpeed * deltaTime));
            _view.SnowTextureOffset = Wrap(_view.SnowTextureOffset + new Vector2(0, SnowSpeed * deltaTime));

            if (_weatherState != pWeatherState.THUNDER)
            {
                return;
            }

            _timeToLightning -= deltaTime;
            if (_timeToLightning > 0)
            {
                return;
            }

            _timeToLightning = NextLightningInterval();
            // A random horizontal direction scaled to 60 units gives a point on a circle of radius
            // 60 at height 40. The view also gets a random integer from 0 to 3, because the
            // integer Range excludes its upper bound.
            var direction = UnityEngine.Random.insideUnitCircle.normalized * LightningDistance;
            var position = new Vector3(direction.x, PrecipitationHeight, direction.y);
            _view.GenerateLightning(position, UnityEngine.Random.Range(0, 4));
            _audioController.PlayLightning(position);
        }

        private static bool IsPrecipitation(pWeatherState weatherState)
        {
            return weatherState == pWeatherState.PRECIPITATION || weatherState == pWeatherState.THUNDER;
        }

        private static float NextLightningInterval()
        {
            return UnityEngine.Random.Range(MinLightningInterval, MaxLightningInterval);
        }

        private static Vector2 Wrap(Vector2 offset)
        {
            // Keeps the fractional part of each component: 1.3 becomes 0.3 and -0.2 becomes 0.8.
            return new Vector2(offset.x - Mathf.Floor(offset.x), offset.y - Mathf.Floor(offset.y));
        }

        /// <summary>
        /// An open cylinder around the camera, its texture repeated once per side and four times
        /// up its height.
        /// </summary>
        private static Mesh BuildPrecipitationMesh()
        {
            var vertices = new List<Vector3>();
            var uvs = new List<Vector2>();
            var triangles = new List<int>();
            // Nine vertex pairs make eight sides. The last pair sits on the first position but has
            // U = 8, so the texture runs round the cylinder without jumping back from 8 to 0 on
            // the last side. Each pair is a bottom vertex at y = -20 and a top vertex at y = +20.
            for (var i = 0; i <= PrecipitationSides; i++)
            {
                var angle = i * Mathf.PI * 2f / PrecipitationSides;
                var x = Mathf.Cos(angle) * PrecipitationRadius;
                var z = Mathf.Sin(angle) * PrecipitationRadius;
                vertices.Add(new Vector3(x, -PrecipitationHeight * 0.5f, z));
                vertices.Add(new Vector3(x, PrecipitationHeight * 0.5f, z));
                uvs.Add(new Vector2(i, 0));
                uvs.Add(new Vector2(i, 4));
                if (i == PrecipitationSides)
                {
                    continue;
                }

                // Pair i has indices 2i (bottom) and 2i+1 (top), and two triangles join it to pair
                // i+1. For example, i = 0 gives 0,1,2 and 2,1,3; eight quads give 48 indices in
                // all.
                var first = i * 2;
                triangles.AddRange(new[] { first, first + 1, first + 2, first + 2, first + 1, first + 3 });
            }

            var mesh = new Mesh { name = "Precipitation" };
            mesh.SetVertices(vertices);
            mesh.SetUVs(0, uvs);
            mesh.SetTriangles(triangles, 0);
            return mesh;
        }

        /// <summary>
        /// The ground square around the camera where the rain splashes.
        /// </summary>
        private static Mesh BuildSplashMesh()
        {
            var r = PrecipitationRadius;
            var mesh = new Mesh { name = "SplashRain" };
            mesh.SetVertices(new List<Vector3> { new Vector3(-r, 0, -r), new Vector3(-r, 0, r), new Vector3(r, 0, r), new Vector3(r, 0, -r) });
            mesh.SetUVs(0, new List<Vector2> { new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0) });
            // Two triangles over the four corners, 0-1-2 and 0-2-3, cover the 60 by 60 square at
            // height 0.
            mesh.SetTriangles(new[] { 0, 1, 2, 0, 2, 3 }, 0);
            return mesh;
        }
    }
}
