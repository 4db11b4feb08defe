using Planet.Model.Map;

namespace Planet.Service.ChunkContent
{
    /// <summary>
    /// Hands out chunk contents from a pool; a content comes back when it is disposed.
    /// </summary>
    public interface IChunkContentFactory
    {
        IChunkContent Create();

        /// <summary>
        /// Sets how many free contents the pool keeps, one for each chunk that can be loaded.
        /// </summary>
        void Resize(uint maxChunkCount);

        /// <summary>
        /// Drops the pooled contents, so new ones are made for the current chunk height.
        /// </summary>
        void Recreate();
    }
}
