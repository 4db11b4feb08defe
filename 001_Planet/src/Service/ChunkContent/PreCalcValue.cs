using Planet.Tools.Map;

namespace Planet.Service.ChunkContent
{
    /// <summary>
    /// For one place in the server's block order: the block position in the chunk and its index
    /// in the chunk's block array.
    /// </summary>
    public struct PreCalcValue
    {
        public PreCalcValue(int x, int y, int z, int blockIndex)
        {
            BlockPos = new Vector3i(x, y, z);
            BlockIndex = blockIndex;
        }

        public Vector3i BlockPos;

        public int BlockIndex;
    }
}
