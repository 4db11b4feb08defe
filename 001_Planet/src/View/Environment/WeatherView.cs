/*
 * Drives the weather objects under Sky/Weather. ToggleWeatherState turns the rain column and its
 * splash particles on for precipitation or thunder, and turns the splash and lightning off
 * otherwise. Meshes for the columns and the splash emitter come from outside, and texture offsets
 * are written straight to the renderers' materials. GenerateLightning places and shows the flash,
 * and Update counts down its time and then hides it.
 */
using System.Collections.Generic;
using Planet.Enums.Environment;
using protocol;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Environment
{
    /// <summary>
    /// The weather inside the sky: a rain and a snow column that follow the sky, the rain's
    /// splashes, and a lightning flash that shows for a moment where it is generated.
    /// Precipitation shows the rain; thunder shows it too; clear hides everything.
    /// </summary>
    public class WeatherView : TestableComponent, IWeatherView
    {
        /// <summary>
        /// Seconds a flash stays visible after GenerateLightning.
        /// </summary>
        private const float LightningShowTime = 0.2f;

        private Vector2 _rainTextureOffset;
        private Vector2 _snowTextureOffset;
        /// <summary>
        /// Remaining flash time; zero or below means no countdown is running.
        /// </summary>
        private float _lightningTimeLeft;

        /// <summary>
        /// Everything starts hidden with the splash stopped, which matches the initial CLEAR state.
        /// </summary>
        public WeatherView([Specify(Path = "Sky/Weather")] TestableGameObject obj) : base(obj)
        {
            Rain.SetActive(false);
            Snow.SetActive(false);
            Lightning.SetActive(false);
            SplashRain.Stop();
        }

        [Specify("Rain")]
        private GameObject Rain { get; set; }

        [Specify("Rain")]
        private MeshFilter RainMeshFilter { get; set; }

        [Specify("Rain")]
        private MeshRenderer RainRenderer { get; set; }

        [Specify("Snow")]
        private GameObject Snow { get; set; }

        [Specify("Snow")]
        private MeshFilter SnowMeshFilter { get; set; }

        [Specify("Snow")]
        private MeshRenderer SnowRenderer { get; set; }

        [Specify("Rain/Splash")]
        private ParticleSystem SplashRain { get; set; }

        [Specify("Lightning")]
        private GameObject Lightning { get; set; }

        public pWeatherState State { get; private set; } = pWeatherState.CLEAR;

        public Vector2 RainTextureOffset
        {
            get { return _rainTextureOffset; }
            set
            {
                _rainTextureOffset = value;
                SetTextureOffset(RainRenderer, value);
            }
        }

        public Vector2 SnowTextureOffset
        {
            get { return _snowTextureOffset; }
            set
            {
                _snowTextureOffset = value;
                SetTextureOffset(SnowRenderer, value);
            }
        }

        public void ToggleWeatherState(pWeatherState weatherState)
        {
            State = weatherState;
            // THUNDER counts as precipitation, so a thunderstorm also shows the rain column and
            // splashes.
            var precipitation = weatherState == pWeatherState.PRECIPITATION || weatherState == pWeatherState.THUNDER;
            Rain.SetActive(precipitation);
            Snow.SetActive(false);
            if (precipitation)
            {
                SplashRain.Play();
            }
            else
            {
                SplashRain.Stop();
                Lightning.SetActive(false);
            }
        }

        public void SetPrecipitationMesh(Mesh mesh, WeatherType weatherType)
        {
            switch (weatherType)
            {
                case WeatherType.Rain:
                case WeatherType.Thunder:
                    // Thunder shares the rain column's mesh; any other weather type leaves both
                    // meshes unchanged.
                    RainMeshFilter.sharedMesh = mesh;
                    break;
                case WeatherType.Snow:
                    SnowMeshFilter.sharedMesh = mesh;
                    break;
            }
        }

        public void SetSplashRainMesh(Mesh mesh)
        {
            // The shape module is a struct that writes through to the particle system, so setting
            // mesh on this copy changes the emitter.
            var shape = SplashRain.shape;
            shape.mesh = mesh;
        }

        /// <summary>
        /// The flash stands at the position for a moment; the type picks its variant by rotation.
        /// </summary>
        public void GenerateLightning(Vector3 position, int lightningType = 0)
        {
            Lightning.transform.position = position;
            // Each type turns the flash another quarter turn about Y; type 1 gives 90 degrees, and
            // type 4 wraps back to the same angle as type 0.
            Lightning.transform.localRotation = Quaternion.Euler(0, lightningType * 90f, 0);
            Lightning.SetActive(true);
            // A new flash moves the object and restarts the countdown, cutting short any flash
            // still showing.
            _lightningTimeLeft = LightningShowTime;
        }

        public bool IsLightningShown
        {
            get { return Lightning.activeSelf; }
        }

        public void SetActive(bool state)
        {
            Obj.SetActive(state);
        }

        public override void Update()
        {
            // Returning early stops the timer from going further negative when no flash is
            // counting down.
            if (_lightningTimeLeft <= 0)
            {
                return;
            }

            // With 0.2 seconds and 60 frames per second, the flash is hidden after about twelve
            // frames.
            _lightningTimeLeft -= Time.deltaTime;
            if (_lightningTimeLeft <= 0)
            {
                Lightning.SetActive(false);
            }
        }

        /// <summary>
        /// Destroys the whole weather object and hands back no further releasables.
        /// </summary>
        public IList<IReleasable> Release()
        {
            Obj.Destroy();
            return new List<IReleasable>();
        }

        private static void SetTextureOffset(Renderer renderer, Vector2 offset)
        {
            var material = renderer.material;
            // The offset is skipped when the renderer has no material.
            if (material != null)
            {
                material.mainTextureOffset = offset;
            }
        }
    }
}
