using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools.Map;

namespace Planet.Service.Map
{
    /// <summary>
    /// Spreads sky and block light through the map after a block changes, and turns light levels
    /// into brightness.
    /// </summary>
    public interface ILightCalculationService
    {
        /// <summary>
        /// Must be called with the map before the first update.
        /// </summary>
        void Initialize(IMap map);

        /// <summary>
        /// Recomputes one kind of light around a block whose light may have changed.
        /// </summary>
        void UpdateLight(LightType lightType, int x, int y, int z);

        bool CanBlockSeeTheSky(Vector3i pos);

        float GetLightIntensityByOffset(int lightLevelOffset);

        float GetLightIntensityByLightLevel(int lightLevel);

        /// <summary>
        /// Sets how bright the darkest levels are, from 0 to 1.
        /// </summary>
        void SetLightCoef(float darkAreaBrightness);
    }
}
