/*
 * Builds a cauldron from its outer block faces plus an inner shell of four inward-facing walls, an
 * inner floor, and a fill surface whose height follows the block metadata. Build first emits the
 * outer faces selected by the face mask, using the inherited Vertices. It then calls
 * InternalSidesBuild, which draws the inner quads whatever outer faces the mask selected. Light
 * for every inner quad is sampled as if it were the Top face.
 */
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class CauldronBuilder : BlockBuilder, ICauldronBuilder
    {
        /// <summary>
        /// Inner quads inset one eighth from each edge, with vertex order reversed relative to
        /// outer faces. The floor sits at y = 4/16 and the fill template at y = 6/16.
        /// </summary>
        private readonly Vector3[][] _internalSidesVertices =
        {
            new[] {new Vector3(1, 0, 875/1000f), new Vector3(1, 1, 875/1000f), new Vector3(0, 1, 875/1000f), new Vector3(0, 0, 875/1000f)},
            new[] {new Vector3(0, 0, 125/1000f), new Vector3(0, 1, 125/1000f), new Vector3(1, 1, 125/1000f), new Vector3(1, 0, 125/1000f)},
            new[] {new Vector3(875/1000f, 0, 0), new Vector3(875/1000f, 1, 0), new Vector3(875/1000f, 1, 1), new Vector3(875/1000f, 0, 1)},
            new[] {new Vector3(125/1000f, 0, 1), new Vector3(125/1000f, 1, 1), new Vector3(125/1000f, 1, 0), new Vector3(125/1000f, 0, 0)},
            new[] {new Vector3(875/1000f, 6/16f, 125/1000f), new Vector3(875/1000f, 6/16f, 875/1000f), new Vector3(125/1000f, 6/16f, 875/1000f), new Vector3(125/1000f, 6/16f, 125/1000f)},
            new[] {new Vector3(0, 4/16f, 0), new Vector3(0, 4/16f, 1), new Vector3(1, 4/16f, 1), new Vector3(1, 4/16f, 0)}
        };

        public CauldronBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {}

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            // Throws InvalidCastException if this builder is handed any block other than a
            // CauldronBlock.
            var cauldronBlock = (CauldronBlock) block;
            var facesMask = blockData.FacesMask;
            // As with the brewing stand, 0 draws nothing and returns false, and 128 returns true
            // without geometry.
            if (facesMask == 0)
            {
                return false;
            }

            if (facesMask == 128)
            {
                return true;
            }


            for (var i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) != 0)
                {
                    var face = Faces[i];
                    if (!onlyLight)
                    {
                        BuildFace(face, block, localPos, mesh, Vertices[i], blockData.Metadata);
                    }
                    var alpha = worldPos + cauldronBlock.GetAlphaCoords(face);
                    BuildFaceLight(map, face, alpha, mesh, Vertices[i].Length);
                }
            }
            // Runs whenever the mask is neither 0 nor 128, regardless of which outer faces it
            // selects.
            InternalSidesBuild(localPos, worldPos, map, mesh, onlyLight, blockData.Metadata, cauldronBlock);
            return true;
        }

        private void InternalSidesBuild(Vector3 localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            byte metadata, Block block)
        {
            for (int i = 0; i < Faces.Length; i++)
            {
                var offset = Vector3.zero;
                // A copy, so adding the fill offset never changes the shared template; it also
                // supplies the vertex count for light when geometry is skipped.
                var vertices = (Vector3[]) _internalSidesVertices[i].Clone();
                var face = Faces[i];

                // Metadata 0 means an empty cauldron, so no fill surface is drawn and no light is
                // added for it.
                if (face == Planet.Enums.CubeFace.Top && metadata == 0)
                {
                    continue;
                }

                if (!onlyLight)
                {
                    if (face == Planet.Enums.CubeFace.Top)
                    {
                        // Raises the fill by three sixteenths per level: metadata 1 puts it at
                        // 9/16, 2 at 12/16, and 3 at 15/16.
                        offset = new Vector3(0, metadata*3/16f, 0);
                    }

                    for (int j = 0; j < _internalSidesVertices[i].Length; j++)
                    {
                        vertices[j] = _internalSidesVertices[i][j] + offset;
                    }

                    var indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                    // Texture lookup ignores orientation and fill level by passing None and 0.
                    var face1 = block.GetFace(face, Planet.Enums.CardinalDirections.None, 0);
                    BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                    BuildUtils.AddVertices(mesh.Vertices, vertices, localPos);
                    BuildUtils.AddFaceUV(face1, mesh.Uv);
                }
                var alpha = worldPos + block.GetAlphaCoords(Planet.Enums.CubeFace.Top);
                BuildFaceLight(map, Planet.Enums.CubeFace.Top, alpha, mesh, vertices.Length);
            }
        }
    }
}
