/*
 * Supplies fixed geometry for a cactus-shaped block: the four side faces are pulled one sixteenth
 * inward, while the top and bottom still span the whole cell. It overrides only Vertices and
 * leaves mesh building to the inherited BlockBuilder.
 */
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class CactusBuilder : BlockBuilder, ICactusBuilder
    {
        /// <summary>
        /// One sixteenth of a block, 0.0625, so the first side quad sits at z = 0.9375 and the
        /// second at z = 0.0625.
        /// </summary>
        private const float Offset = 1f/16;

        /// <summary>
        /// Four inset side quads come first, then the top at y = 1 and the bottom at y = 0.
        /// </summary>
        private readonly Vector3[][] _vertices =
        {
			new[] {new Vector3(0, 0, 1 - Offset), new Vector3(0, 1, 1 - Offset), new Vector3(1, 1, 1 - Offset), new Vector3(1, 0, 1 - Offset)},
			new[] {new Vector3(1, 0, Offset), new Vector3(1, 1, Offset), new Vector3(0, 1, Offset), new Vector3(0, 0, Offset)},
			new[] {new Vector3(1 - Offset, 0, 1), new Vector3(1 - Offset, 1, 1), new Vector3(1 - Offset, 1, 0), new Vector3(1 - Offset, 0, 0)},
			new[] {new Vector3(Offset, 0, 0), new Vector3(Offset, 1, 0), new Vector3(Offset, 1, 1), new Vector3(Offset, 0, 1)},
			new[] {new Vector3(1, 1, 0), new Vector3(1, 1, 1), new Vector3(0, 1, 1), new Vector3(0, 1, 0)},
			new[] {new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1), new Vector3(1, 0, 0)}
		};

        public CactusBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {}

        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }
    }
}
