/*
 * Pools chunk contents for reuse, with every access to the free stack under a lock on it. Create
 * pops a content with the current block count, or makes a new one hooked to Disposing. Disposing
 * pushes the content back while the pool is below its limit. Resize sets that limit, and Recreate
 * empties the pool.
 */
using System.Collections.Generic;
using Planet.Model.Map;

namespace Planet.Service.ChunkContent
{
    /// <summary>
    /// Pools chunk contents, as their block arrays are large. A content made for another chunk
    /// height is not reused.
    /// </summary>
    public class ChunkContentFactory : IChunkContentFactory
    {
        private readonly Stack<Model.Map.ChunkContent> _free = new Stack<Model.Map.ChunkContent>();
        /// <summary>
        /// The most free contents the pool keeps. A content disposed while the pool is full is not
        /// kept.
        /// </summary>
        private uint _maxFreeCount = 25;

        public IChunkContent Create()
        {
            Model.Map.ChunkContent content = null;
            lock (_free)
            {
                while (_free.Count > 0 && content == null)
                {
                    content = _free.Pop();
                    // A content sized for an older chunk height is dropped, and the loop tries the
                    // next one.
                    if (content.Blocks.Length != Chunk.BLOCKS_COUNT)
                    {
                        content = null;
                    }
                }
            }

            if (content == null)
            {
                content = new Model.Map.ChunkContent();
                // Only new contents are hooked. A pooled content keeps the handler it got when it
                // was made, so it is never subscribed twice.
                content.Disposing += OnDisposing;
            }

            content.Clear();
            return content;
        }

        public void Resize(uint maxChunkCount)
        {
            lock (_free)
            {
                _maxFreeCount = maxChunkCount;
                while (_free.Count > _maxFreeCount)
                {
                    _free.Pop();
                }
            }
        }

        public void Recreate()
        {
            lock (_free)
            {
                _free.Clear();
            }
        }

        private void OnDisposing(IChunkContent content)
        {
            lock (_free)
            {
                var chunkContent = (Model.Map.ChunkContent)content;
                // Contains stops a content that is disposed twice from being pooled twice and then
                // handed to two chunks.
                if (_free.Count < _maxFreeCount && !_free.Contains(chunkContent))
                {
                    _free.Push(chunkContent);
                }
            }
        }
    }
}
