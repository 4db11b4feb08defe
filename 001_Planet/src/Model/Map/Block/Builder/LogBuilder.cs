/*
 * Builds the mesh of a full cube block whose face textures can be turned by metadata. Build walks
 * the face bits of the block's mask. For each set bit it adds that face's quad, indices and UVs
 * through BuildFace unless only light is being rebuilt, and then always adds light for the face's
 * four vertices. BuildFace reads a turn from metadata bits 2 and 3 and rotates the face's corners
 * about the cube centre before shifting them into the cell. Each face's indices are added before
 * its vertices, so the current vertex count marks where the new quad starts.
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
    public class LogBuilder : BlockBuilder, ILogBuilder
    {
        /// <summary>
        /// Moves the centred corners, which run from -0.5 to 0.5, into the cell's 0 to 1 range at
        /// localPos.
        /// </summary>
        private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

        /// <summary>
        /// Corners of each face around the block centre, one array of four per face. BuildFace
        /// looks them up by the face's enum value, so the row order follows that enum.
        /// </summary>
        private readonly Vector3[][] _vertices = {
            new[]	// Front
            {
                new Vector3(-0.5f, -0.5f, 0.5f),
                new Vector3(-0.5f, 0.5f, 0.5f),
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(0.5f, -0.5f, 0.5f)
            },
            new[]	// Back
            {
                new Vector3(0.5f, -0.5f, -0.5f),
                new Vector3(0.5f, 0.5f, -0.5f),
                new Vector3(-0.5f, 0.5f, -0.5f),
                new Vector3(-0.5f, -0.5f, -0.5f)
            },
            new[]	// Right
            {
                new Vector3(0.5f, -0.5f, 0.5f),
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(0.5f, 0.5f, -0.5f),
                new Vector3(0.5f, -0.5f, -0.5f)
            },
            new[]	// Left
            {
                new Vector3(-0.5f, -0.5f, -0.5f),
                new Vector3(-0.5f, 0.5f, -0.5f),
                new Vector3(-0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, -0.5f, 0.5f)
            },
            new[]	// Top
            {
                new Vector3(0.5f, 0.5f, -0.5f),
                new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, 0.5f, -0.5f)
            },
            new[]	// Bottom
            {
                new Vector3(-0.5f, -0.5f, -0.5f),
                new Vector3(-0.5f, -0.5f, 0.5f),
                new Vector3(0.5f, -0.5f, 0.5f),
                new Vector3(0.5f, -0.5f, -0.5f)
            }
        };

        public LogBuilder(IAtlasResources atlasResources,
            ILightCalculationService lightCalcService,
            ISunLightService sunLightService,
            IMeshDataFactory meshDataFactory,
            IOptions options) : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        { }

        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map,
            IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            LogBlock logCube = (LogBlock)block;
            byte facesMask = blockData.FacesMask;
            // An empty mask means nothing to draw and returns false; 128 returns true without
            // adding any geometry or light.
            if (facesMask == 0) return false;
            if (facesMask == 128) return true;

            for (int i = 0; i < Faces.Length; i++)
            {
                // Bit i of the mask selects Faces[i]; for example, mask 5 builds faces 0 and 2.
                if ((facesMask & (1 << i)) != 0)
                {
                    CubeFace face = Faces[i];
                    if (!onlyLight)
                        BuildFace(face, logCube, localPos, mesh, blockData.Metadata);
                    // Light is sampled at the world position shifted by the block's offset for
                    // this face.
                    Vector3i lightPos = worldPos + block.GetAlphaCoords(face);
                    BuildFaceLight(map, face, lightPos, mesh, Vertices[i].Length);
                }
            }
            return true;
        }

        private void BuildFace(CubeFace face, LogBlock cube, Vector3 position, IMeshData mesh, byte metaData)
        {
            List<int> indices = mesh.GetIndices(AtlasResources.GetAtlas(cube));
            Rect rect = cube.GetFace(face, CardinalDirections.None, metaData);
            int x = 0, y = 0, z = 0;

            // Bits 2 and 3 of metadata pick the turn: 8 turns Left and Right about X, 4 turns Top
            // and Bottom about Y and Front and Back about Z, and 0 or 12 leave every face as it
            // is. Each turn is about the axis normal to that face, so the quad stays in its plane
            // and only its corner order, and so its texture, turns 90 degrees.
            if ((metaData & 12) == 0x8)
            {
                if (face == CubeFace.Left || face == CubeFace.Right)
                    x = 90;
            }
            else if ((metaData & 12) == 0x4)
            {
                if (face == CubeFace.Top || face == CubeFace.Bottom)
                    y = 90;
                else if (face == CubeFace.Front || face == CubeFace.Back)
                    z = 90;
            }

            // Called before AddVertices so it receives the index where the quad's four vertices
            // will start.
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);

            Vector3[] verts = new Vector3[4];
            for (int i = 0; i < verts.Length; i++)
            {
                Vector3 vertex = Vertices[(int)face][i];
                verts[i] = Quaternion.Euler(x, y, z) * vertex;
            }

            BuildUtils.AddVertices(mesh.Vertices, verts, position + _correction);
            BuildUtils.AddFaceUV(rect, mesh.Uv);
        }
    }
}
