using System.Collections.Generic;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Adds quads to mesh lists. A quad's four vertices run counter-clockwise as seen from the side
    /// it faces (bottom-right, top-right, top-left, bottom-left), as the builders list them.
    /// </summary>
    public static class BuildUtils
    {
        /// <summary>
        /// Adds the two triangles of a quad whose first vertex will be at vertexCount; call it before
        /// the vertices are added.
        /// </summary>
        public static void AddFaceIndices(int vertexCount, List<int> indices)
        {
            indices.Add(vertexCount);
            indices.Add(vertexCount + 2);
            indices.Add(vertexCount + 1);
            indices.Add(vertexCount);
            indices.Add(vertexCount + 3);
            indices.Add(vertexCount + 2);
        }

        public static void AddVertices(List<Vector3> vertices, Vector3[] face, Vector3 offset)
        {
            for (int i = 0; i < face.Length; i++)
            {
                vertices.Add(face[i] + offset);
            }
        }

        /// <summary>
        /// Maps a texture rect onto a quad in the vertex order above.
        /// </summary>
        public static void AddFaceUV(Rect rect, List<Vector2> uv)
        {
            uv.Add(new Vector2(rect.xMin, rect.yMin));
            uv.Add(new Vector2(rect.xMin, rect.yMax));
            uv.Add(new Vector2(rect.xMax, rect.yMax));
            uv.Add(new Vector2(rect.xMax, rect.yMin));
        }
    }
}
