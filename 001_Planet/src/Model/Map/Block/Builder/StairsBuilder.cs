using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds stairs as the box of the block's size and offset, turned to its facing.
    /// </summary>
    public class StairsBuilder : AsymmetricBlockBuilder, IStairsBuilder
    {
        public StairsBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }
    }
}
