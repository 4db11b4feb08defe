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
    /// Builds a full cube: one quad for each face the block's faces mask shows. Each face is
    /// coloured by the light of the cell it looks into, times a fixed shade for its side.
    /// </summary>
    public class BlockBuilder : IBlockBuilder
    {
        /// <summary>
        /// Rows of <see cref="Vertices"/> and bits of the faces mask follow this order.
        /// </summary>
        protected readonly CubeFace[] Faces =
        {
            CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left, CubeFace.Top, CubeFace.Bottom
        };

        /// <summary>
        /// The shade of each face in full light, by CubeFace: front and back 230, the sides 205,
        /// the top 255 and the bottom 205.
        /// </summary>
        private readonly byte[] _baseFaceLight = { 230, 230, 205, 205, 255, 205 };

        private static readonly Vector3[][] CubeVertices = Bounds2Vertices(Vector3.one);

        public BlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
        {
            AtlasResources = atlasResources;
            LightCalcService = lightCalcService;
            SunLightService = sunLightService;
            MeshDataFactory = meshDataFactory;
            Options = options;
        }

        protected IAtlasResources AtlasResources { get; private set; }

        protected ILightCalculationService LightCalcService { get; private set; }

        protected ISunLightService SunLightService { get; private set; }

        protected IMeshDataFactory MeshDataFactory { get; private set; }

        protected IOptions Options { get; private set; }

        protected virtual byte[] BaseFaceLight
        {
            get { return _baseFaceLight; }
        }

        public virtual Vector3[][] Vertices
        {
            get { return CubeVertices; }
        }

        /// <summary>
        /// The six quads of a box from the origin to size, in the order of <see cref="Faces"/>.
        /// </summary>
        public static Vector3[][] Bounds2Vertices(Vector3 size)
        {
            float x = size.x;
            float y = size.y;
            float z = size.z;
            return new[]
            {
                new[] { new Vector3(0, 0, z), new Vector3(0, y, z), new Vector3(x, y, z), new Vector3(x, 0, z) },
                new[] { new Vector3(x, 0, 0), new Vector3(x, y, 0), new Vector3(0, y, 0), new Vector3(0, 0, 0) },
                new[] { new Vector3(x, 0, z), new Vector3(x, y, z), new Vector3(x, y, 0), new Vector3(x, 0, 0) },
                new[] { new Vector3(0, 0, 0), new Vector3(0, y, 0), new Vector3(0, y, z), new Vector3(0, 0, z) },
                new[] { new Vector3(x, y, 0), new Vector3(x, y, z), new Vector3(0, y, z), new Vector3(0, y, 0) },
                new[] { new Vector3(0, 0, 0), new Vector3(0, 0, z), new Vector3(x, 0, z), new Vector3(x, 0, 0) }
            };
        }

        /// <summary>
        /// A mask of 0 builds nothing and returns false; a mask of 128 alone (only stub neighbours)
        /// counts as built without faces.
        /// </summary>
        public virtual bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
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
                    BuildFace(face, block, localPos, mesh, vertices[i], blockData.Metadata);
                }

                BuildFaceLight(map, face, worldPos + block.GetAlphaCoords(face), mesh, vertices[i].Length);
            }

            return true;
        }

        /// <summary>
        /// The block alone, centred on the origin and evenly lit, for the hand and the inventory.
        /// </summary>
        public virtual IMeshData BuildTool(Block block, byte metaData = 0)
        {
            Vector3[][] vertices = Vertices;
            IMeshData mesh = MeshDataFactory.Create(vertices.Length * 4);
            Vector3 offset = -Vector3.one * 0.5f;
            for (int i = 0; i < Faces.Length && i < vertices.Length; i++)
            {
                BuildFace(Faces[i], block, offset, mesh, vertices[i], metaData);
                byte shade = BaseFaceLight[(int)Faces[i] % BaseFaceLight.Length];
                for (int j = 0; j < vertices[i].Length; j++)
                {
                    mesh.Colors.Add(new Color32(shade, shade, shade, 255));
                }
            }

            return mesh;
        }

        protected void BuildFace(CubeFace face, Block block, Vector3 position, IMeshData mesh, Vector3[] vertices,
            byte metaData)
        {
            BuildFace(face, block, position, mesh, vertices, metaData, CardinalDirections.North);
        }

        /// <summary>
        /// Adds one quad, textured with the block's face for the given facing.
        /// </summary>
        protected void BuildFace(CubeFace face, Block block, Vector3 position, IMeshData mesh, Vector3[] vertices,
            byte metaData, CardinalDirections direction)
        {
            List<int> indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
            BuildUtils.AddVertices(mesh.Vertices, vertices, position);
            BuildUtils.AddFaceUV(block.GetFace(face, direction, metaData), mesh.Uv);
        }

        /// <summary>
        /// Adds one colour for each vertex of a face, from the light of the cell at lightPos.
        /// </summary>
        protected void BuildFaceLight(IMap map, CubeFace face, Vector3i lightPos, IMeshData mesh, int vertexCount)
        {
            Color32 color = GetFaceColor(face, GetLightLevel(map, lightPos));
            for (int i = 0; i < vertexCount; i++)
            {
                mesh.Colors.Add(color);
            }
        }

        /// <summary>
        /// The same, with the light read from the cell the block's face looks into. The cache, when
        /// given, keeps the levels read for one block.
        /// </summary>
        protected void BuildFaceLight(IMap map, Block block, CubeFace face, Vector3i worldPos, IMeshData mesh,
            int vertexCount, Dictionary<Vector3i, byte> cacheLight, bool onlyLight)
        {
            Vector3i lightPos = worldPos + block.GetAlphaCoords(face);
            byte level;
            if (cacheLight == null || !cacheLight.TryGetValue(lightPos, out level))
            {
                level = GetLightLevel(map, lightPos);
                if (cacheLight != null)
                {
                    cacheLight[lightPos] = level;
                }
            }

            Color32 color = GetFaceColor(face, level);
            for (int i = 0; i < vertexCount; i++)
            {
                mesh.Colors.Add(color);
            }
        }

        /// <summary>
        /// The brighter of the sky light, lowered by the time of day, and the block light.
        /// </summary>
        protected byte GetLightLevel(IMap map, Vector3i position)
        {
            int sky = map.GetSavedLight(LightType.Sky, position.X, position.Y, position.Z);
            int blockLight = map.GetSavedLight(LightType.Block, position.X, position.Y, position.Z);
            int offset = SunLightService != null ? SunLightService.CurrentLightLevelOffset : 0;
            int level = Mathf.Max(sky + offset, blockLight);
            return (byte)Mathf.Clamp(level, 0, LightCalculationService.MaxLight);
        }

        private Color32 GetFaceColor(CubeFace face, byte level)
        {
            byte[] baseLight = BaseFaceLight;
            byte shade = baseLight[(int)face % baseLight.Length];
            float intensity = LightCalcService.GetLightIntensityByLightLevel(level);
            var value = (byte)Mathf.Clamp(shade * intensity, 0, 255);
            return new Color32(value, value, value, 255);
        }
    }
}
