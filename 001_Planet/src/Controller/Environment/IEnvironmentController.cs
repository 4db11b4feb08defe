/*
 * Declares the releasable environment contract for light, fog, weather and the current environment
 * type. The environment can change by block id, with an optional force flag, or by a head
 * transform. Light can be queried per block position as a float illumination or a byte level, and
 * a byte level converts to an intensity or a color. Enable needs head and camera transforms, while
 * Disable takes none.
 */
using Planet.Enums.Environment;
using Planet.Tools.Map;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using protocol;

namespace Planet.Controller.Environment
{
  public interface IEnvironmentController : IReleasable
  {
    EnvironmentType CurrentEnvironmentType { get; }

    bool WaterBreathing { get; }

    event System.Action EnterPortalNotify;

    event System.Action LightLevelChanged;

    void ChangeEnvironmentByBlockId(byte blockId, bool force = false);

    void ChangeEnvironmentByTransform(ITransform headTransform);

    void ChangeCameraEnvironment(byte blockId, bool force = false);

    void Disable();

    void Enable(ITransform headTransform, ITransform cameraTransform);

    float GetBlockIllumination(Vector3i blockPosition);

    byte GetBlockLightLevel(Vector3i position);

    float GetLightIntensityByLightLevel(byte lightLevel);

    void Init(long ticks);

    Color LightLevelToColor(byte lightLevel);

    void UpdateSettings();

    void EnableNightVision(bool state);

    void ToggleWeatherState(pWeatherState weatherState);

    void SetFogDistancesUnderWater(bool isWaterBreathing);

    void SetFogDistancesAccordingToLookRadius(int lookRadius);

    void EnableEnvironmentRenderers(bool value);
  }
}
