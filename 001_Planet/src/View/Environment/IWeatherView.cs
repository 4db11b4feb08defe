/*
 * Weather view contract. ToggleWeatherState takes the protocol weather state, precipitation meshes
 * are set per WeatherType, and the splash mesh is set separately. Snow and rain texture offsets
 * are settable, and lightning is placed at a position with lightningType defaulting to 0.
 */
using Planet.Enums.Environment;
using protocol;
using UnityEngine;
using Uniject.Interface;

namespace Planet.View.Environment
{
    public interface IWeatherView : IReleasable
    {
        Vector2            SnowTextureOffset { get; set; }
        Vector2            RainTextureOffset { get; set; }

        void               ToggleWeatherState(pWeatherState weatherState);
        void               SetPrecipitationMesh(Mesh mesh, WeatherType weatherType);
        void               GenerateLightning(Vector3 position, int lightningType = 0);
        void               SetActive(bool state);
        void               SetSplashRainMesh(Mesh mesh);
    }
}
