using System;
using protocol;

namespace Planet.Service.Environment
{
    /// <summary>
    /// How far the sun's light is below full, from the time of day and the weather.
    /// </summary>
    public interface ISunLightService
    {
        event Action LightLevelChanged;

        /// <summary>
        /// 0 in full daylight, down to -11 at night.
        /// </summary>
        int CurrentLightLevelOffset { get; }

        bool NightVision { get; set; }

        void Enable();

        void Disable();

        void WeatherChanged(pWeatherState weatherState);
    }
}
