using System;
using global::Planet.Controller;
using protocol;

namespace Planet.Service.Environment
{
    public class SunLightService : ISunLightService
    {
        private readonly ITimeController _timeController;

        private int _weatherLightOffset;

        private bool _nightVision;

        public SunLightService(ITimeController timeController)
        {
            _timeController = timeController;

            CurrentLightLevelOffset = 0;
        }

        public void Enable()
        {
            _timeController.Tick += OnTick;

            // Runs once right away so the offset is correct before the first Tick arrives.
            OnTick();
        }

        public void Disable()
        {
            _timeController.Tick -= OnTick;

            // Sets the offset back to 0 but does not notify listeners.
            CurrentLightLevelOffset = 0;
        }

        public int CurrentLightLevelOffset { get; private set; }

        public bool NightVision
        {
            get { return _nightVision; }
            set
            {
                _nightVision = value;
                // Fires even when the value is unchanged, because listeners use NightVision along
                // with the offset.
                OnLightLevelChanged();
            }
        }

        public void WeatherChanged(pWeatherState weatherState)
        {
            switch (weatherState)
            {
                case pWeatherState.PRECIPITATION:
                    // Weather only changes the stored offset. It takes effect on the next tick and
                    // does not raise LightLevelChanged by itself.
                    _weatherLightOffset = -3;
                    break;
                case pWeatherState.THUNDER:
                    _weatherLightOffset = -5;
                    break;
                default:
                    _weatherLightOffset = 0;
                    break;
            }
        }

        public event Action LightLevelChanged;

        private void OnTick()
        {
            int newLightOffset = GetLightOffset();

            if (CurrentLightLevelOffset != newLightOffset)
            {
                // these heuristics prevent the lighting from continually updating when the frame rate is too low
                // we only update when we're in a slow framerate if:
                //   a) the change is too big for the user to notice, or
                //   b) we've transitioned to day or night, night vision will be different in these cases
                //
                if (UnityEngine.Time.smoothDeltaTime < 0.033f || UnityEngine.MathU.Abs(CurrentLightLevelOffset - newLightOffset) > 1 || _timeController.IsDay() || _timeController.IsNight())
                {
                    CurrentLightLevelOffset = newLightOffset;
                    OnLightLevelChanged();
                }
            }
        }

        private int GetLightOffset()
        {
            // during the day the lightlevel is affected only by the weather
            if (_timeController.IsDay())
            {
                return _weatherLightOffset;
            }

            // during the night the maximum negative lightOffset should be applied
            if (_timeController.IsNight())
            {
                return -11;
            }

            // sunset/sunrise lightOffsets should be based on the weather value and specific calculations
            if (_timeController.IsSunSet())
            {
                // Starts at 0 when DayTicks is 11800 and drops by one for every 200 ticks after
                // that. For example, DayTicks 12800 gives (11800 - 12800) / 200 = -5. Integer
                // division rounds toward zero, so the first 199 ticks past 11800 still give 0.
                int sunsetOffset = (11800 - _timeController.DayTicks) / 200;
                // Min keeps whichever offset is darker, so bad weather can pull the light lower
                // than the sunset curve but never raise it.
                return UnityEngine.MathU.Min(sunsetOffset, _weatherLightOffset);
            }

            if (_timeController.IsSunRise())
            {
                // Climbs from -11 at DayTicks 22000 by one for every 200 ticks. For example, 23000
                // gives -11 + 5 = -6.
                int sunriseOffset = -11 + (_timeController.DayTicks - 22000) / 200;
                return UnityEngine.MathU.Min(sunriseOffset, _weatherLightOffset);
            }

            // shouldn't usually get here ...
            return 0;
        }

        private void OnLightLevelChanged()
        {
            if (LightLevelChanged != null)
            {
                LightLevelChanged();
            }
        }
    }
}
