using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds a fence gate as the box of its size and offset, which follow its facing.
    /// </summary>
    public class FenceGateBuilder : AsymmetricBlockBuilder, IFenceGateBuilder
    {
        public FenceGateBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }
    }
}
