using protocol;
using UnityEngine;

namespace Planet.Model.Map
{
    /// <summary>
    /// Server positions as engine positions, written as extension methods; the math is the
    /// chunk's own (<see cref="Chunk.ToWorldPosition(pMapPosition)"/>).
    /// </summary>
    public static class ProtocolPositionExtensions
    {
        /// <summary>
        /// A server position (its chunk and the point inside it) as an engine position.
        /// </summary>
        public static Vector3 ToWorldPosition(this pMapPosition position)
        {
            return Chunk.ToWorldPosition(position);
        }
    }
}
