/*
 * Keeps a pool of cloud objects drifting across a square sky and colours them. The constructor
 * builds up to MaxClouds clouds at random spots and hooks the per-frame update. Each update slides
 * every cloud along +x and replaces any cloud that passes the far edge with a new one on the near
 * edge. The Color property sets a base tint that larger clouds darken slightly. SetCloudColor,
 * called with a sun ratio and sun position, blends an orange-red glow into clouds near the sun.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.Environment;
using Planet.Model.Environment;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment
{
    public class CloudsController : TestableComponent, ICloudsController
    {
        private const float CloudsSpeed = 0.5f;
        private const float Density = 0.5f;
        private const int MaxClouds = 20;
        private const int SkySize = 100;
        private const int MinCloudSize = 10;
        private const int MaxCloudSize = 30;
        private const float MaxColorDelta = 0.15f;
        private const float GlowRadiusSquared = 10000f;
        private const float SunClearAreaWidth = 30f;
        private static readonly Color32 GlowOrangeColor = new Color32(255, 165, 55, 255);
        private static readonly Color32 GlowRedColor = new Color32(190, 0, 0, 255);

        /// <summary>
        /// Each entry pairs a cloud with its size ratio in 0..1, which is kept so later recolouring
        /// can reapply the size-based darkening.
        /// </summary>
        private readonly IList<Couple<ICloudGameObject, float>> _clouds = new List<Couple<ICloudGameObject, float>>(MaxClouds);
        private readonly IEnvironmentGameObjectFactory _environmentGameObjectFactory;
        private bool _isActive;
        private Color _color = Color.white;

        public CloudsController([Specify(Path = "Sky/Clouds")] TestableGameObject obj, IEnvironmentGameObjectFactory environmentGameObjectFactory, IUnityEventService eventService) : base(obj)
        {
            _environmentGameObjectFactory = environmentGameObjectFactory;
            InitClouds();
            eventService.Update += EventServiceOnUpdate;
        }

        public void SetActive(bool state)
        {
            _isActive = state;
            Obj.SetActive(state);
        }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                // While inactive, the value is only stored, and existing clouds keep their current
                // colour.
                if (!_isActive) return;
                for (var i = 0; i < _clouds.Count; i++)
                {
                    _clouds[i].First.SetColor(GetCloudColor(_clouds[i].Second));
                }
            }
        }

        private void InitClouds()
        {
            for (var i = 0; i < MaxClouds; i++)
            {
                BuildCloud(new Vector2(NGUITools.RandomRange(-SkySize, SkySize), NGUITools.RandomRange(-SkySize, SkySize)));
            }
        }

        private void  BuildCloud(Vector2 position)
        {
            // The bounds are the square from -SkySize to SkySize on both axes, so the respawn
            // position x = -SkySize lies on the edge and is accepted.
            if (position.x > SkySize | position.x < -SkySize | position.y > SkySize | position.y < -SkySize)
            {
                throw new ArgumentOutOfRangeException("position","Position out of the sky");
            }
            var size = NGUITools.RandomRange(MinCloudSize, MaxCloudSize);
            var cloud = _environmentGameObjectFactory.GetCloud(size, Density);
            if (cloud != null)
            {
                // Maps sizes 10..30 onto 0..1, where the divisor 20 is MaxCloudSize minus
                // MinCloudSize; for example, size 20 gives 0.5.
                var sizeRatio = (size - MinCloudSize) / 20f;
                var color = GetCloudColor(sizeRatio);
                cloud.SetColor(color);
                // The 2D position goes to x and z, and y gets a random height between 0 and 10.
                cloud.LocalPosition = new Vector3(position.x, UnityEngine.Random.value * 10, position.y);
                // A null from the factory skips the cloud, so the pool can hold fewer than
                // MaxClouds.
                _clouds.Add(new Couple<ICloudGameObject, float>(cloud, sizeRatio));
            }
        }

        private Color GetCloudColor(float size)
        {
            // Darkening applies only while active, so clouds built in the constructor get the
            // plain base colour.
            if (_isActive)
            {
                // The darkening grows with the base colour's brightness: white (grayscale 1) gives
                // delta 0.15, so the largest cloud (ratio 1) comes out at 0.85 grey.
                var delta = MathU.Lerp(0, MaxColorDelta, Color.grayscale);
                return Color.Lerp(Color, Color - new Color(delta, delta, delta, 0), size);
            }
            return Color;
        }

        public void EventServiceOnUpdate()
        {
            if (!Enabled) return;
            for (var i = 0; i < _clouds.Count; i++)
            {
                var cloud = _clouds[i].First;
                // Clouds move at 0.5 units per second, using smoothed frame time.
                cloud.Translate(CloudsSpeed * Time.smoothDeltaTime, 0, 0);
                if (cloud.LocalPosition.x <= SkySize) continue;
                // The cloud is removed and destroyed before its replacement is appended, so the
                // pool size stays the same unless the factory returns null. The replacement starts
                // at x = -SkySize on a new random row, and because the loop rereads Count, it is
                // moved later in this same pass.
                _clouds.RemoveAt(i);
                cloud.Destroy();
                BuildCloud(new Vector2(-SkySize, NGUITools.RandomRange(-SkySize, SkySize)));
            }
        }

        public void SetCloudColor(float ratio, Vector3i sunPosition, bool isSunRise)
        {
            for (var i = 0; i < _clouds.Count; i++)
            {                
                var cloud = _clouds[i].First;
                // A negative ratio means no glow, so each cloud goes back to its size-based base
                // colour.
                if (ratio < 0)
                {
                    cloud.SetColor(GetCloudColor(_clouds[i].Second));
                    continue;
                }
                float distance = Vector3i.DistanceSquared((Vector3i)cloud.LocalPosition, sunPosition);
                // Only clouds within 100 units of the sun (squared distance under 10000) glow; the
                // others keep whatever colour they already had.
                if (distance >= GlowRadiusSquared)
                {
                    continue;
                }
                // Clouds in the band |x| <= 30 around the sky's centre line are left without glow.
                if (MathU.Abs(cloud.LocalPosition.x) <= SunClearAreaWidth)
                {
                    continue;
                }
                // At sunrise the glow moves from red toward orange as ratio rises past 0.5; at
                // sunset it moves from orange toward red. For example, ratio 0.75 gives t = 0.5,
                // halfway between the two.
                var glowColor = Color32.Lerp(isSunRise ? GlowRedColor : GlowOrangeColor, isSunRise ? GlowOrangeColor : GlowRedColor, ratio * 2 - 1);
                // Alpha rises toward 175 as ratio goes from 0 to 0.1, and above 0.9 it falls back
                // toward 0. For example, ratio 0.95 gives t = 0.5 in the fall, midway between 175
                // and 0.
                var alpha = (byte) MathU.Lerp(0, 175, ratio*10);
                if(ratio > 0.9f)
                {
                    alpha = (byte)MathU.Lerp(175, 0, ratio * 10 - 9);
                }
                glowColor.a = alpha;
                // The glow fades with distance because t is the squared distance over
                // GlowRadiusSquared. A cloud at the sun takes the full glow, and one near the
                // radius keeps almost its base colour.
                cloud.SetColor(Color32.Lerp(glowColor, GetCloudColor(_clouds[i].Second), distance / GlowRadiusSquared));
            }
        }
    }
}
