using System;
using Planet.Model.Map;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;

namespace Planet.Service.ChunkContent
{
    /// <summary>
    /// Turns chunk data from the server into chunk contents and hands them to the map's chunks.
    /// One serves each game; released, it stops taking chunk data.
    /// </summary>
    public interface IChunkContentProvider : IReleasable
    {
        /// <summary>
        /// Raised when a chunk got its blocks.
        /// </summary>
        event Action<IChunk> ChunkSet;

        /// <summary>
        /// Raised for chunk data that carries no blocks, only rent and permit data.
        /// </summary>
        event Action<Vector2i, pChunkDataEvent> ChunkMetadataUpdated;

        IChunk Create(Vector2i chunkPosition);

        void ResizeMap(uint loadDiameter);

        /// <summary>
        /// Must run after the chunk height is known and before chunk data arrives.
        /// </summary>
        void PreCalculate();
    }
}
