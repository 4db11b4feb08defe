using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds vines as the box of the block's size and offset.
    /// </summary>
    public class VinesBuilder : AsymmetricBlockBuilder, IVinesBuilder
    {
        public VinesBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }
    }
}
