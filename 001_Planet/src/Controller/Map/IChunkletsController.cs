/*
 * Contract for chunklet building. Initialize takes a load radius and the player chunklet position,
 * and CreateChunklets returns the chunklets for a chunk. BuildChunklet builds one, and
 * ChunkletBuiltFinished reports a position.
 */
namespace Planet.Controller.Map
{
    using System;
    using Model.Map;
    using Tools.Map;

    public interface IChunkletsController
    {
        bool IsAllInitialChunksBuilt { get; set; }

        IChunklet[] CreateChunklets(IChunk chunk);

        void BuildChunklet (IChunklet chunklet);

        void Destroy ();

        event Action<Vector3i> ChunkletBuiltFinished;

        void Reset ();

        void EnableChunkletsRenderer(bool enable);

        void Initialize(int loadRadius, Vector3i playerChunkletPosition);

        event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

        /// <summary>
        /// Takes an unsigned diameter, whereas Initialize takes a signed radius.
        /// </summary>
        void ResizeMap (uint loadDiameter);

        void HighlightPlayersRentedChunks(bool enable);

        void UpdateLOD(Vector3i playerChunkletPosition);
    }
}
