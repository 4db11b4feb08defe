/*
 * Builds the mesh of a block that fills only part of its cell. The metadata gives the box's size,
 * offset and facing. Each face the mask shows is moved, turned about the cell's vertical centre
 * line and added through BlockBuilder's BuildFace. It is then coloured from the light of the cell
 * the turned face looks into.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds a box smaller than its cell: its size and offset come from the block's metadata,
    /// and it is turned about the cell's vertical axis to the block's facing.
    /// </summary>
    public class AsymmetricBlockBuilder : BlockBuilder, IAsymmetricBlockBuilder
    {
        /// <summary>
        /// The cell's vertical centre line at floor level, so turning a box swings it around the
        /// middle of the cell rather than around its corner.
        /// </summary>
        private static readonly Vector3 Pivot = new Vector3(0.5f, 0f, 0.5f);

        public AsymmetricBlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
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
            // Bounds2Vertices makes new arrays on each call, so the loop below can move these
            // vertices in place without touching shared quads.
            Vector3[][] vertices = Bounds2Vertices(block.GetSize(blockData.Metadata));
            Vector3 offset = block.GetOffset(blockData.Metadata, worldPos);
            var asymmetric = block as AsymmetricBlock;
            Quaternion rotation = asymmetric != null && direction != CardinalDirections.None
                ? asymmetric.DirectionToRotation(direction)
                : Quaternion.identity;

            // With fancy graphics, the light levels read for this block are kept, so faces looking
            // into the same cell read the map once.
            Dictionary<Vector3i, byte> cacheLight = Options.FancyGraphics ? new Dictionary<Vector3i, byte>() : null;
            for (int i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) == 0)
                {
                    continue;
                }

                CubeFace face = Faces[i];
                Vector3[] quad = vertices[i];
                if (!onlyLight)
                {
                    for (int j = 0; j < quad.Length; j++)
                    {
                        // The offset is added before turning, so the box keeps its place relative
                        // to the cell's centre whatever its facing.
                        quad[j] = rotation * (quad[j] + offset - Pivot) + Pivot;
                    }

                    BuildFace(face, block, localPos, mesh, quad, blockData.Metadata);
                }

                // The face is turned with the block, so the light and the side shade come from
                // where the face really points. In light-only mode it still adds one colour per
                // vertex of the quad.
                BuildFaceLight(map, block, block.TransformFace(face, direction), worldPos, mesh, quad.Length,
                    cacheLight, onlyLight);
            }

            return true;
        }
    }
}
