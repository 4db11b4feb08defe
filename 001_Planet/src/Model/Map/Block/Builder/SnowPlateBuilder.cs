/*
 * Builds a thin directional block whose box comes from the block's size for its metadata. For each
 * face bit in the mask, unless only light is rebuilt, the face's corners are rotated to the
 * block's direction, shifted by the block's offset and added as a quad. Light is always added, for
 * the face that the rotation turns this face into, so it matches where the quad now points.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block.Data;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Model.Atlas;
using Planet.Model.Options;

namespace Planet.Model.Map.Block.Builder
{
    public class SnowPlateBuilder : AsymmetricBlockBuilder, ISnowPlateBuilder
    {
        public SnowPlateBuilder(IAtlasResources atlasResources,
                                ILightCalculationService lightCalcService,
                                ISunLightService sunLightService,
                                IMeshDataFactory meshDataFactory,
                                IOptions options) : base(atlasResources, lightCalcService,
                                    sunLightService, meshDataFactory, options)
        { }
        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map,
            IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            CardinalDirections direction = block.GetDirection(blockData.Metadata);
            // One corner array per face, indexed alongside Faces; it is built before the mask
            // check.
            Vector3[][] vertices = BlockBuilder.Bounds2Vertices(block.GetSize(blockData.Metadata));
            var facesMask = blockData.FacesMask;
            if (facesMask == 0) return false;
            if (facesMask == 128) return true;
            
            var offsetVericles = block.GetOffset(blockData.Metadata);

            // Only created with fancy graphics, and then shared by all faces of this block in the
            // call; otherwise light is built with null.
            Dictionary<Vector3i, byte> cacheLight = null;
            if (Options.FancyGraphics)
                cacheLight = new Dictionary<Vector3i, byte>();

            for (int i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) != 0)
                {
                    CubeFace face = Faces[i];
                    Vector3[] tempVert = vertices[i];
                    if (!onlyLight)
                    {
                        // With no direction the box keeps its built orientation. Otherwise every
                        // corner is rotated in place before the offset is added, so the offset
                        // itself is not rotated.
                        if (direction != CardinalDirections.None)
                        {
                            var nm = ((AsymmetricBlock)block).DirectionToRotation(direction);
                            for (int j = 0; j < tempVert.Length; j++)
                                tempVert[j] = nm * tempVert[j];
                        }
                        
                        for (int j = 0; j < tempVert.Length; j++)
                        {
                        
                            tempVert[j] = tempVert[j] + offsetVericles;
                            
                        }
                        
                        BuildFace(face, block, localPos, mesh, tempVert, blockData.Metadata);
                    }
                    // Maps the built face to the face it points to after the direction's rotation,
                    // so light is taken for that side; this also runs when onlyLight skips the
                    // rotation.
                    CubeFace targetFace = block.TransformFace(face, direction);
                    BuildFaceLight(map, block, targetFace, worldPos,
                        mesh, tempVert.Length, cacheLight, onlyLight);
                }
            }
            return true;
        }
    }
}
