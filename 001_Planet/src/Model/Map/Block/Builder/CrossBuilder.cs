using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds two quads crossing on the cell's diagonals, seen from both sides, for plants and
    /// torches. The quads span -0.5..0.5 around the cell centre, so subclasses can turn them.
    /// </summary>
    public class CrossBuilder : BlockBuilder, ICrossBuilder
    {
        private static readonly Vector3 Center = new Vector3(0.5f, 0.5f, 0.5f);

        private readonly Vector3[] _vertices =
        {
            new Vector3(-0.5f, -0.5f, -0.5f),
            new Vector3(-0.5f, 0.5f, -0.5f),
            new Vector3(0.5f, 0.5f, 0.5f),
            new Vector3(0.5f, -0.5f, 0.5f),

            new Vector3(-0.5f, -0.5f, 0.5f),
            new Vector3(-0.5f, 0.5f, 0.5f),
            new Vector3(0.5f, 0.5f, -0.5f),
            new Vector3(0.5f, -0.5f, -0.5f)
        };

        public CrossBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }

        /// <summary>
        /// The eight corners of the two quads, four for each.
        /// </summary>
        public new Vector3[] Vertices
        {
            get { return _vertices; }
        }

        /// <summary>
        /// A cross is drawn whatever its neighbours are, and lit by its own cell.
        /// </summary>
        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            if (!onlyLight)
            {
                List<int> indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                Rect rect = block.GetFace(CubeFace.Front, CardinalDirections.North, blockData.Metadata);
                int first = mesh.Vertices.Count;
                for (int quad = 0; quad < 2; quad++)
                {
                    int start = first + quad * 4;
                    BuildUtils.AddFaceIndices(start, indices);
                    // The same quad the other way round, so it shows from behind too.
                    indices.Add(start);
                    indices.Add(start + 1);
                    indices.Add(start + 2);
                    indices.Add(start);
                    indices.Add(start + 2);
                    indices.Add(start + 3);
                    BuildUtils.AddFaceUV(rect, mesh.Uv);
                }

                AddVertices(localPos + Center, mesh, blockData);
            }

            BuildFaceLight(map, CubeFace.Top, worldPos, mesh, _vertices.Length);
            return true;
        }

        public override IMeshData BuildTool(Block block, byte metaData = 0)
        {
            IMeshData mesh = MeshDataFactory.Create(_vertices.Length);
            List<int> indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
            Rect rect = block.GetFace(CubeFace.Front, CardinalDirections.North, metaData);
            for (int quad = 0; quad < 2; quad++)
            {
                BuildUtils.AddFaceIndices(quad * 4, indices);
                BuildUtils.AddFaceUV(rect, mesh.Uv);
            }

            BuildUtils.AddVertices(mesh.Vertices, _vertices, Vector3.zero);
            for (int i = 0; i < _vertices.Length; i++)
            {
                mesh.Colors.Add(new Color32(255, 255, 255, 255));
            }

            return mesh;
        }

        /// <summary>
        /// Adds the eight corners around the given cell centre.
        /// </summary>
        protected virtual void AddVertices(Vector3 localPos, IMeshData mesh, BlockData blockData)
        {
            BuildUtils.AddVertices(mesh.Vertices, _vertices, localPos);
        }
    }
}
