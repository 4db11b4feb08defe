namespace Planet.Model.Map.Block
{
    /// <summary>
    /// A block changed by the server: its chunk, its position inside that chunk, its type and
    /// metadata.
    /// </summary>
    public class BlockInfo
    {
        public short x;

        public short y;

        public short z;

        public short chunkX;

        public short chunkZ;

        public byte blockType;

        public byte BlockData;
    }
}
