/*
 * Builds a trap door as a flat box 0.1875 thick at the top of the cell, turned by its data byte.
 * Build walks the face bits of the mask and adds each face's quad, indices and UVs through
 * BuildFace unless only light is rebuilt. It always adds light for four vertices. BuildFace
 * rotates the face corners by data, adds the block's offset and then moves them into the cell.
 * Light is sampled at a position taken from the face the block maps this face to, while the light
 * itself is added under the unturned face.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class TrapDoorBuilder : BlockBuilder, ITrapDoorBuilder
    {
        private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

        /// <summary>
        /// Corners of each face, with the top at y 0.5 and the bottom at 0.3125. BuildFace looks
        /// them up by the face's enum value.
        /// </summary>
        private readonly Vector3[][] _vertices = {
            new[]	// Front
            {
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(0.5f, 0.3125f, 0.5f),
                new Vector3(-0.5f, 0.3125f, 0.5f),
                new Vector3(-0.5f, 0.5f, 0.5f)
            },
            new[]	// back
            {
                new Vector3(-0.5f, 0.5f, -0.5f),
                new Vector3(-0.5f, 0.3125f, -0.5f),
                new Vector3(0.5f, 0.3125f, -0.5f),
                new Vector3(0.5f, 0.5f, -0.5f)
            },
            new[]	// right
            {
                new Vector3(0.5f, 0.5f, -0.5f),
                new Vector3(0.5f, 0.3125f, -0.5f),
                new Vector3(0.5f, 0.3125f, 0.5f),
                new Vector3(0.5f, 0.5f, 0.5f)
            },
            new[]	// left
            {
                new Vector3(-0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, 0.3125f, 0.5f),
                new Vector3(-0.5f, 0.3125f, -0.5f),
                new Vector3(-0.5f, 0.5f, -0.5f)
            },
            new[]	// top
            {
                new Vector3(-0.5f, 0.5f, -0.5f),
                new Vector3(0.5f, 0.5f, -0.5f),
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, 0.5f, 0.5f)
            },
            new[]	// down
            {
                new Vector3(0.5f, 0.3125f, -0.5f),
                new Vector3(-0.5f, 0.3125f, -0.5f),
                new Vector3(-0.5f, 0.3125f, 0.5f),
                new Vector3(0.5f, 0.3125f, 0.5f)
            }
        };

        public TrapDoorBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        { }

        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            TrapDoorBlock trapDoorBlock = (TrapDoorBlock)block;
            // The offset comes from blockData.Data, the same byte that sets the rotation.
            Vector3 blockOffset = block.GetOffset(blockData.Data);

            byte facesMask = blockData.FacesMask;

            // An empty mask returns false; 128 returns true with no geometry or light.
            if (facesMask == 0) return false;
            if (facesMask == 128) return true;

            for (int i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) != 0)
                {
                    CubeFace face = Faces[i];
                    if (!onlyLight)
                        BuildFace(face, trapDoorBlock, localPos, mesh, blockData.Data, blockOffset);

                    // The index i is cast to a face, and the block maps it to the face it takes
                    // after turning; that face picks the light offset.
                    var face2 = trapDoorBlock.GetTransformFace((CubeFace)i, blockData);
                    Vector3i lightPos = worldPos + trapDoorBlock.GetAlphaCoords(face2, blockData.Data);
                    BuildFaceLight(map, face, lightPos, mesh, Vertices[i].Length);
                }
            }
            return true;
        }

        private void BuildFace(CubeFace face, TrapDoorBlock cube, Vector3 position, IMeshData mesh, byte data, Vector3 offset = default(Vector3))
        {
            List<int> indices = mesh.GetIndices(AtlasResources.GetAtlas(cube));
            Rect rect = cube.GetFace(face, CardinalDirections.None, data);
            // Bit 2 stands the slab up with a 90 degree turn about X, and bits 0 and 1 add a yaw
            // of 270 plus 90 per step. Quaternion.Euler applies X before Y, so the slab is tilted
            // first and then yawed. For data 6, x is 90 and y is 450, which equals 90 degrees.
            int x = (data & 4) == 4 ? 90 : 0;
            int y = 270 + 90 * (data & 3);

            // Runs before AddVertices so the vertex count it receives is where this quad starts.
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);

            Vector3[] verts = new Vector3[4];
            for (int i = 0; i < verts.Length; i++)
            {
                Vector3 vertex = Vertices[(int)face][i];
                // The offset is added after the rotation, so it is not turned with the face;
                // _correction then moves the result into the cell.
                verts[i] = Quaternion.Euler(x, y, 0) * vertex + offset;
            }

            BuildUtils.AddVertices(mesh.Vertices, verts, position + _correction);
            BuildUtils.AddFaceUV(rect, mesh.Uv);
        }
    }
}
