using Planet.Tools.Map;

namespace Planet.Model.Map
{
    /// <summary>
    /// Makes the chunklets of a chunk.
    /// </summary>
    public class ChunkletFactory : IChunkletFactory
    {
        public IChunklet CreateChunklet(Vector3i chunkletPosition, IChunk chunk)
        {
            return new Chunklet(chunkletPosition, chunk);
        }
    }
}
