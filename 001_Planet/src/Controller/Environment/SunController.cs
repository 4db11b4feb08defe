/*
 * Places and colours the sun from the game clock. The constructor subscribes UpdateSun to the time
 * controller's Tick and runs it once, so the sky is right before the first tick. Each update sets
 * IsSunRise and Ratio from the sunrise and sunset periods. Outside the day period it hides sun and
 * glow; otherwise it puts the sun on its arc, facing the sky camera, with colour and glow strength
 * taken from Ratio. IsVisible switches the renderers and is separate from the SetActive calls that
 * UpdateSun makes.
 */
using Planet.Tools;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment
{
    /// <summary>
    /// Moves the sun along a half circle of radius 75 by game time, from the horizon at 5:00 over
    /// the top at 12:00 to the horizon at 19:00, and shows the glow around it at sunrise (5:00 to
    /// 7:00) and sunset (17:00 to 19:00). Below the horizon the sun is hidden.
    /// </summary>
    public class SunController : TestableComponent, ISunController
    {
        private const float SunRadius = 75f;
        private static readonly TimeDatePeriod DayTimePeriod = new TimeDatePeriod(new TimeDate(5, 0, 0), new TimeDate(19, 0, 0), true);
        private static readonly TimeDatePeriod SunRiseTimePeriod = new TimeDatePeriod(new TimeDate(5, 0, 0), new TimeDate(7, 0, 0));
        private static readonly TimeDatePeriod SunSetTimePeriod = new TimeDatePeriod(new TimeDate(17, 0, 0), new TimeDate(19, 0, 0), true);
        private static readonly Color32 NoonColor = new Color32(255, 255, 230, 255);
        private static readonly Color32 HorizonColor = new Color32(255, 150, 60, 255);
        private static readonly Color32 GlowColor = new Color32(255, 120, 40, 255);

        private readonly ITimeController _timeController;
        private readonly ISunGameObject _sun;
        private readonly IGlowGameObject _glow;
        private readonly ISkyCameraController _skyCameraController;
        private bool _isVisible = true;

        public SunController([Specify(Path = "Sky/Sun")] TestableGameObject obj,
            ITimeController timeController,
            ISunGameObject sun,
            IGlowGameObject glow,
            ISkyCameraController skyCameraController)
            : base(obj)
        {
            _timeController = timeController;
            _sun = sun;
            _glow = glow;
            _skyCameraController = skyCameraController;
            // Ratio starts at -1, the value outside sunrise and sunset; UpdateSun, called just
            // after, sets it in every branch.
            Ratio = -1f;
            _timeController.Tick += TimeControllerOnTick;
            UpdateSun();
        }

        public bool IsSunRise { get; private set; }

        /// <summary>
        /// How far the sunrise or sunset has gone, 0 to 1; -1 outside them.
        /// </summary>
        public float Ratio { get; private set; }

        public Vector3 LocalPosition
        {
            get { return Obj.Transform.LocalPosition; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                _sun.MeshRenderer.enabled = value;
                _glow.MeshRenderer.enabled = value;
            }
        }

        /// <summary>
        /// Reactivating refreshes the sun at once from the current time instead of waiting for the
        /// next Tick; deactivating leaves the stored state as it was.
        /// </summary>
        public void SetActive(bool state)
        {
            Obj.SetActive(state);
            if (state)
            {
                UpdateSun();
            }
        }

        public override void OnDestroy()
        {
            // Unsubscribing stops the time controller from calling back into a destroyed
            // component.
            if (_timeController != null)
            {
                _timeController.Tick -= TimeControllerOnTick;
            }

            base.OnDestroy();
        }

        private void TimeControllerOnTick()
        {
            UpdateSun();
        }

        private void UpdateSun()
        {
            var now = _timeController.Now;
            var isUp = DayTimePeriod.Contains(now);
            _sun.SetActive(isUp);

            // Ratio and IsSunRise are worked out before the day check, so they stay current while
            // the sun is below the horizon; IsSunRise keeps its last value outside the two
            // periods.
            if (SunRiseTimePeriod.Contains(now))
            {
                IsSunRise = true;
                Ratio = SunRiseTimePeriod.InverseLerp(now);
            }
            else if (SunSetTimePeriod.Contains(now))
            {
                IsSunRise = false;
                Ratio = SunSetTimePeriod.InverseLerp(now);
            }
            else
            {
                Ratio = -1f;
            }

            if (!isUp)
            {
                _glow.SetActive(false);
                return;
            }

            PlaceSun(DayTimePeriod.InverseLerp(now));

            // Near the horizon the sun turns orange and the glow is strongest.
            var horizonRatio = Ratio < 0 ? 0f : IsSunRise ? 1f - Ratio : Ratio;
            // horizonRatio is 1 at the horizon and 0 away from it: with Ratio 0 at the start of
            // sunrise it gives 1 and the full HorizonColor, with Ratio 1 it gives 0; at sunset it
            // grows with Ratio. Outside both periods it is 0, so the sun takes NoonColor.
            _sun.SetColor(Color32.Lerp(NoonColor, HorizonColor, horizonRatio));
            _glow.SetActive(Ratio >= 0);
            if (Ratio >= 0)
            {
                var glowColor = GlowColor;
                // The glow's alpha follows horizonRatio; for example 0.5 gives (byte)127.5 = 127.
                glowColor.a = (byte)(255 * MathU.Clamp01(horizonRatio));
                _glow.SetColor(glowColor);
            }
        }

        private void PlaceSun(float dayRatio)
        {
            // dayRatio 0 gives angle 0 and the point (75, 0, 0), 0.5 gives 90 degrees and (0, 75,
            // 0), and 1 gives 180 degrees and about (-75, 0, 0), a half circle in the local XY
            // plane.
            var angle = 180f * dayRatio;
            var x = SunRadius * MathU.Cos(angle * Mathf.Deg2Rad);
            var y = SunRadius * MathU.Sin(angle * Mathf.Deg2Rad);
            Obj.Transform.LocalPosition = new Vector3(x, y, 0);
            Obj.Transform.LookAt(_skyCameraController.Position);
        }
    }
}
