namespace Planet.Model.Map.Block
{
    /// <summary>
    /// The metadata a block gets when it is placed. DataLo is written to the placed cell; a block
    /// of two cells, like a door, writes DataHi to the cell above.
    /// </summary>
    public struct BlockMetadata
    {
        public BlockMetadata(byte dataLo) : this()
        {
            DataLo = dataLo;
        }

        public BlockMetadata(byte dataLo, byte dataHi) : this()
        {
            DataLo = dataLo;
            DataHi = dataHi;
        }

        public byte DataLo { get; set; }

        public byte DataHi { get; set; }
    }
}
