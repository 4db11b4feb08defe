/*
 * Builds flat cloud meshes in two steps. GenerateTexture makes a random square grid of filled and
 * empty cells, and RenderTexture turns each filled cell into one quad of a mesh. Filled cells tend
 * to gather around the grid centre, because the noise there is multiplied by a factor near zero.
 */
namespace Planet.Model.Environment
{
    using UnityEngine;
    using Map;
    using Tools;
    using Tools.Map;
    using Atlas;

    /// <summary>
    /// Класс описывающий текстуру.
    /// </summary>
    public class TextureGenerator : ITextureGenerator
    { 
        /// <summary>
        /// Corners of one unit square in the plane y = -0.5, centred on the origin. RenderTexture
        /// shifts them to each filled cell's x and y.
        /// </summary>
        private static readonly Vector3[] TextureCellVertices =
        {
            new Vector3(-0.5f, -0.5f, -0.5f),
            new Vector3(-0.5f, -0.5f, 0.5f),
            new Vector3(0.5f, -0.5f, 0.5f),
            new Vector3(0.5f, -0.5f, -0.5f)
        };
        
        private readonly IMeshDataFactory _meshDataFactory;

        /// <summary>
        /// Конструктор.
        /// <param name="meshDataFactory"> Фабрика по созданию объекта MeshData. </param>
        /// </summary>
        public TextureGenerator(IMeshDataFactory meshDataFactory)
        {
            _meshDataFactory = meshDataFactory;
        }

        /// <summary>
        /// Генерация.
        /// <param name="size"> Размер облака. </param>
        /// <param name="density"> Плотность облака. </param>
        /// </summary>
        public byte[][] GenerateTexture(int size, float density)
        {
            var texture = new byte[size][];
            // One random offset shifts both axes, so each call samples a different part of the
            // noise field.
            var seed = Random.Range(-10000, 10000);
            
            var halfSize = size / 2;
            var middle = new Vector2i(halfSize, halfSize);
            // The squared distance from the centre to the middle of an edge; for size 10 the
            // centre is (5, 5) and this value is 25. Odd sizes round the centre down, so size 5
            // gives (2, 2).
            float middleDistanceSquare = halfSize * halfSize;
            
            for (var x = 0; x < size; x++)
            {
                texture[x] = new byte[size];

                var plusX = x + seed;
                
                for (var y = 0; y < size; y++)
                {
                    var plusY = y + seed;

                    var currentValue = PerlinSimplexNoise.noise(plusX / 5f, plusY / 5f);
                    // The noise is scaled by twice the squared-distance ratio and clamped to 0..1.
                    // At size 10 the centre cell gets factor 0, while the corner (0, 0) gets 50 /
                    // 25 * 2 = 4.
                    currentValue = MathU.Clamp01(
                        currentValue * (Vector2i.DistanceSquared(middle, new Vector2i(x, y)) / middleDistanceSquare) * 2f);

                    // Cells below density are marked 1 (filled) and the rest stay 0, so the centre
                    // cell is filled for any positive density.
                    if (currentValue < density)
                    {
                        texture[x][y] = 1;
                    }
                }
            }

            return texture;
        }

        /// <summary>
        /// Рендер текстуры.
        /// </summary>
        public IMeshData RenderTexture(byte[][] texture, IAtlas material)
        {
            var cloud = _meshDataFactory.Create(1000);
            // Each filled cell adds the triangles of one quad to this index list for the given
            // atlas material.
            var indexes = cloud.GetIndices(material);
            
            for (var x = 0; x < texture.GetLength(0); x++)
            {
                for (var y = 0; y < texture[x].Length; y++)
                {
                    if (texture[x][y] != 0)
                    {
                        // Indices are added before the vertices, so they use the vertex count from
                        // before this quad as their base. If no cell is filled, the mesh ends up
                        // with no vertices.
                        BuildUtils.AddFaceIndices(cloud.Vertices.Count, indexes);
                        BuildUtils.AddVertices(cloud.Vertices, TextureCellVertices, new Vector3(x, 0, y));
                    }
                }
            }

            return cloud;
        }
    }
}
