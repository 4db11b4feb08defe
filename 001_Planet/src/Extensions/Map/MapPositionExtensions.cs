using Planet.Model.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Extensions.Map
{
    /// <summary>
    /// The chunk coordinates of world positions, written as extension methods; the math is the
    /// chunk's own (<see cref="Chunk.ToChunkPosition(Vector3i)"/> and the rest).
    /// </summary>
    public static class MapPositionExtensions
    {
        /// <summary>
        /// The chunk that holds a world block position: (17, 5, -1) lies in chunk (1, -1).
        /// </summary>
        public static Vector2i ToChunkPosition(this Vector3i worldPosition)
        {
            return Chunk.ToChunkPosition(worldPosition);
        }

        /// <summary>
        /// The block position inside its chunk: (17, 5, -1) gives (1, 5, 15).
        /// </summary>
        public static Vector3i ToLocalPosition(this Vector3i worldPosition)
        {
            return Chunk.ToLocalPosition(worldPosition);
        }

        /// <summary>
        /// An engine point inside its chunk, keeping the fraction, as the server takes the player's
        /// place in a chunk.
        /// </summary>
        public static Vector3 ToPlayerLocalPosition(this Vector3 worldPosition)
        {
            return Chunk.ToPlayerLocalPosition(worldPosition);
        }
    }
}
