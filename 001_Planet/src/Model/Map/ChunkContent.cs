using System;
using Planet.Model.Map.Block;

namespace Planet.Model.Map
{
    /// <summary>
    /// The blocks and rent data of one chunk as read from the server. Dispose hands it back to the
    /// factory it came from, which clears it for the next chunk.
    /// </summary>
    public class ChunkContent : IChunkContent
    {
        public ChunkContent()
        {
            Blocks = new BlockData[Chunk.BLOCKS_COUNT];
            HeightMap = new short[Chunk.CHUNK_SIZE][];
            for (int x = 0; x < Chunk.CHUNK_SIZE; x++)
            {
                HeightMap[x] = new short[Chunk.CHUNK_SIZE];
            }
        }

        public event Action<IChunkContent> Disposing;

        public BlockData[] Blocks { get; set; }

        public short[][] HeightMap { get; set; }

        public long TTL { get; set; }

        public bool IsRentable { get; set; }

        public long RenterId { get; set; }

        public bool PermitsPvp { get; set; }

        public long RentTimeLeft { get; set; }

        public long DailyRentPrice { get; set; }

        public byte AttackMobsAllowed { get; set; }

        /// <summary>
        /// Empties the height map and the rent data; the blocks are all overwritten by the next
        /// chunk read into it.
        /// </summary>
        public void Clear()
        {
            for (int x = 0; x < HeightMap.Length; x++)
            {
                Array.Clear(HeightMap[x], 0, HeightMap[x].Length);
            }

            TTL = 0;
            IsRentable = false;
            RenterId = 0;
            PermitsPvp = false;
            RentTimeLeft = 0;
            DailyRentPrice = 0;
            AttackMobsAllowed = 0;
        }

        public void Dispose()
        {
            if (Disposing != null)
            {
                Disposing(this);
            }
        }
    }
}
