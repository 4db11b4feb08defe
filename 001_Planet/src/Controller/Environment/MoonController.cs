/*
 * Moves the moon across the sky through a daily cycle driven by time-controller ticks. A state
 * machine steps WaitDay, Appear, Show, Disappear and back to WaitDay, moving one state per tick
 * once the time leaves the current state's period. The moon is hidden by day, shrinks from double
 * size and fades in from 19:30 to 20:30, and holds through the night until 4:00. It then grows and
 * fades out until 5:00. While visible it circles at radius 75 facing the sky camera, and it
 * switches to the next of eight phase materials each day and on each activation.
 */
using Planet.Model.Environment;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Tools;
using Planet.Enums.Environment;

namespace Planet.Controller.Environment
{


    public class MoonController : TestableComponent, IMoonController
    {
        /// <summary>
        /// At this time the orbit angle is zero, which places the moon at (75, 0, 0).
        /// </summary>
        private static readonly float MoonZeroAngleTime = new TimeDate(19, 0, 0).Normalized;
        private static readonly TimeDatePeriod MoonAppearsTimePeriod = new TimeDatePeriod(new TimeDate(19, 30, 0), new TimeDate(20, 30, 0), true);
        /// <summary>
        /// This period runs from 20:30 past midnight to 4:00.
        /// </summary>
        private static readonly TimeDatePeriod NightTimePeriod = new TimeDatePeriod(new TimeDate(20, 30, 0), new TimeDate(4, 00, 0), true);
        private static readonly TimeDatePeriod MoonDisappearsTimePeriod = new TimeDatePeriod(new TimeDate(4, 00, 0), new TimeDate(5, 00, 0), true);
        private static readonly TimeDatePeriod DayTimePeriod = new TimeDatePeriod(new TimeDate(5, 00, 0), new TimeDate(19, 30, 0), true);

        private const int MoonPhaseTextureCount = 8;

        private readonly ITimeController _timeController;
        private MoonStarsState _currentMoonState;
        private readonly IMoonGameObject _moon;
        private readonly ISkyCameraController _skyCameraController;
        private readonly Vector3 _defaultScale;
        /// <summary>
        /// The phase starts at 0 and SetStartState advances it before first use, so the constructor
        /// shows the second loaded material.
        /// </summary>
        private int _moonPhase = 0;
        private Material _currentMoonMaterial;
        /// <summary>
        /// Holds the phase materials, loaded in order from Moon1 to Moon8.
        /// </summary>
        private readonly Material[] _moonPhases = new Material[MoonPhaseTextureCount];

        public MoonController([Specify(Path = "Sky/Moon")] TestableGameObject obj,
            ITimeController timeController,
            IMoonGameObject moon,
            ISkyCameraController skyCameraController)
            : base(obj)
        {
            _timeController = timeController;
            _moon = moon;
            _skyCameraController = skyCameraController;
            // The starting scale is kept as the full-size reference for the grow and shrink
            // animations.
            _defaultScale = _moon.LocalScale;
            _timeController.Tick += TimeControllerOnTick;
            for (int i = 0;i < MoonPhaseTextureCount; i++)
            {
                _moonPhases[i] = Resources.Load<Material>("Materials/Environment/Moon" + (i+1));
            }
            SetStartState();
        }

        private void SetStartState()
        {
            var now = _timeController.Now;
            // Every call advances the phase, wrapping from the last material back to the first.
            _moonPhase = NGUIMath.RepeatIndex(_moonPhase+1, _moonPhases.Length);
            _moon.MeshRenderer.sharedMaterial = _moonPhases[_moonPhase];
            // sharedMaterial is the material asset itself, so alpha changes made through it affect
            // every renderer using that material.
            _currentMoonMaterial = _moon.MeshRenderer.sharedMaterial;
            if (DayTimePeriod.Contains(now))
            {
                _moon.SetActive(false);
                _currentMoonState = MoonStarsState.WaitDay;
                return;
            }
            if (MoonAppearsTimePeriod.Contains(now))
            {
                _moon.SetActive(true);
                _currentMoonState = MoonStarsState.Appear;
                return;
            }
            // Only the night state sets full scale and alpha here; the appear and disappear states
            // get theirs on the next tick.
            if (NightTimePeriod.Contains(now))
            {
                _moon.SetActive(true);
                _moon.LocalScale = _defaultScale;
                var color = _currentMoonMaterial.color;
                color.a = 1f;
                _currentMoonMaterial.color = color;
                _currentMoonState = MoonStarsState.Show;
                return;
            }
            if (MoonDisappearsTimePeriod.Contains(now))
            {
                _moon.SetActive(true);
                _currentMoonState = MoonStarsState.Disappear;
            }
        }

        private void TimeControllerOnTick()
        {
            var now = _timeController.Now;
            // Each state animates while the time is inside its period and otherwise switches to
            // the next state. The new state's animation starts on the following tick.
            switch (_currentMoonState)
            {
                case MoonStarsState.WaitDay:
                    // Leaving the day period always goes to Appear first, even if the time is
                    // already in the night; Appear then passes to Show on the next tick.
                    if (!DayTimePeriod.Contains(now))
                    {
                        ChangeState(MoonStarsState.Appear);
                    }
                    break;
                case MoonStarsState.Appear:
                    if (MoonAppearsTimePeriod.Contains(now))
                    {
                        Appear(now);
                    }
                    else
                    {
                        ChangeState(MoonStarsState.Show);
                    }
                    break;
                case MoonStarsState.Show:
                    if (NightTimePeriod.Contains(now))
                    {
                        Show(now);
                    }
                    else
                    {
                        ChangeState(MoonStarsState.Disappear);
                    }
                    break;
                case MoonStarsState.Disappear:
                    if (MoonDisappearsTimePeriod.Contains(now))
                    {
                        Disappear(now);
                    }
                    else
                    {
                        ChangeState(MoonStarsState.WaitDay);
                    }
                    break;
            }
        }

        private void Disappear(TimeDate time)
        {
            PlaceMoon(time);
            var disappearRatio = MoonDisappearsTimePeriod.InverseLerp(time);
            // At ratio 0.5 the moon is 1.5 times its default scale with alpha 0.5; at ratio 1 it
            // is double size and fully transparent.
            var nextScale = Vector3.Lerp(_defaultScale, _defaultScale * 2, disappearRatio);
            var alpha = 1f - disappearRatio;
            _moon.LocalScale = nextScale;
            var color = _moon.MeshRenderer.sharedMaterial.color;
            color.a = alpha;
            _moon.MeshRenderer.sharedMaterial.color = color;
        }

        private void Show(TimeDate time)
        {
            PlaceMoon(time);
        }

        private void Appear(TimeDate time)
        {
            PlaceMoon(time);
            var appearRatio = MoonAppearsTimePeriod.InverseLerp(time);
            // Runs the reverse of Disappear: from double size and transparent to default size and
            // opaque.
            var nextScale = Vector3.Lerp(_defaultScale * 2, _defaultScale, appearRatio);
            var alpha = appearRatio;
            _moon.LocalScale = nextScale;
            var color = _currentMoonMaterial.color;
            color.a = alpha;
            _currentMoonMaterial.color = color;
        }

        private void PlaceMoon(TimeDate time)
        {
            // The angle is 360 times the Normalized time since 19:00. For example, a difference of
            // 0.25 gives 90 degrees and puts the moon at (0, 75, 0).
            var angle = 360f * (time.Normalized - MoonZeroAngleTime);
            var x = 75f * MathU.Cos(angle * Mathf.Deg2Rad);
            var y = 75f * MathU.Sin(angle * Mathf.Deg2Rad);
            Obj.Transform.LocalPosition = new Vector3(x, y, 0);
            // Turns the moon to face the sky camera.
            Obj.Transform.LookAt(_skyCameraController.Position);
        }

        private void ChangeState(MoonStarsState nextState)
        {
            switch (nextState)
            {
                case MoonStarsState.WaitDay:
                    // Day
                    _moon.SetActive(false);
                    // The phase advances on entering day, so each night shows the next material.
                    _moonPhase = NGUIMath.RepeatIndex(_moonPhase+ 1, _moonPhases.Length);
                    _moon.MeshRenderer.sharedMaterial = _moonPhases[_moonPhase];
                    _currentMoonMaterial = _moon.MeshRenderer.sharedMaterial;
                    break;
                case MoonStarsState.Appear:
                    // Start night
                    _moon.SetActive(true);
                    break;
                case MoonStarsState.Show:
                    // Show night.
                    _moon.SetActive(true);
                    break;
                case MoonStarsState.Disappear:
                    // End night.
                    _moon.SetActive(true);
                    // Refreshes the cached material so it matches the renderer during the
                    // fade-out.
                    _currentMoonMaterial = _moon.MeshRenderer.sharedMaterial;
                    break;
            }
            _currentMoonState = nextState;
        }


        public void SetActive(bool state)
        {
            Obj.SetActive(state);
            if (state)
            {
                // Turning on resyncs the state with the current time and also advances the phase.
                SetStartState();
            }
        }

        public bool IsVisible
        {
            get
            {
                return _moon.MeshRenderer.enabled;
            }
            set
            {
                // Only the renderer is toggled, so ticks keep moving and animating the moon while
                // it is hidden.
                _moon.MeshRenderer.enabled = value;
            }
        }

        public override void OnDestroy()
        {
            // Unsubscribes so ticks stop reaching a destroyed controller.
            if (_timeController != null) _timeController.Tick -= TimeControllerOnTick;
            base.OnDestroy();
        }
    }
}
