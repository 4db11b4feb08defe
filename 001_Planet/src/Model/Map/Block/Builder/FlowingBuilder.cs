using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds water and lava as a box as high as the liquid's level (see FlowingBlock.GetSize).
    /// </summary>
    public class FlowingBuilder : AsymmetricBlockBuilder, IFlowingBuilder
    {
        public FlowingBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }
    }
}
