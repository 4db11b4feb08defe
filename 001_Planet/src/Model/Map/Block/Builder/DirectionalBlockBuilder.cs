using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds a full cube whose faces take the textures of the block's facing, so a furnace's
    /// front looks toward the player who put it.
    /// </summary>
    public class DirectionalBlockBuilder : BlockBuilder, IDirectionalBlockBuilder
    {
        public DirectionalBlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            byte facesMask = blockData.FacesMask;
            if (facesMask == 0)
            {
                return false;
            }

            if (facesMask == 128)
            {
                return true;
            }

            CardinalDirections direction = block.GetDirection(blockData.Metadata);
            Vector3[][] vertices = Vertices;
            for (int i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) == 0)
                {
                    continue;
                }

                CubeFace face = Faces[i];
                if (!onlyLight)
                {
                    // The face drawn on this side is the block's own face turned to its facing.
                    BuildFace(block.TransformFace(face, direction), block, localPos, mesh, vertices[i],
                        blockData.Metadata, direction);
                }

                BuildFaceLight(map, face, worldPos + block.GetAlphaCoords(face), mesh, vertices[i].Length);
            }

            return true;
        }
    }
}
