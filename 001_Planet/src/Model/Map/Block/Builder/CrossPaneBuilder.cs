using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds glass panes and iron bars as the box of the block's size and offset.
    /// </summary>
    public class CrossPaneBuilder : AsymmetricBlockBuilder, ICrossPaneBuilder
    {
        public CrossPaneBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }
    }
}
