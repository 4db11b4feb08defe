/*
 * Attaches to the main camera and gathers the inputs for a screen distortion effect. These are the
 * camera's pixel size captured once at construction, fixed distortion strength and speed
 * constants, a timer starting at 1, and the distortion material, which is read from the atlas
 * resources on every access. Enable is a plain auto-property.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.View.Game.Survival;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Tools;
using Random = UnityEngine.Random;

namespace Planet.View.Game.Survival
{
    public class NauseaStatusEffectView : TestableComponent, INauseaStatusEffectView
    {
        [Specify("")]
        private Camera _camera;
        private readonly IAtlasResources _atlasResources;
        private readonly Vector4 _screenResolution;

        private const float DistortionValue = 20.0f;
        private float _distortionRatio;
        private const float DistortionSpeed = 5.0f;

        private float _timer = 1f;

        public NauseaStatusEffectView([Specify(Path = "Player/Head/Camera/Main Camera")] TestableGameObject obj, IAtlasResources atlasResources) : base(obj)
        {
            _atlasResources = atlasResources;
            _screenResolution = new Vector4(_camera.pixelWidth, _camera.pixelHeight, 0, 0);
        }

        private Material DistortionMaterial
        {
            get
            {
                return _atlasResources.DistortionMaterial;
            }
        }

        public bool Enable { get; set; }
    }
}
