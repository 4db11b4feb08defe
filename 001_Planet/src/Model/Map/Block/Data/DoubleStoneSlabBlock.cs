namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Two stone slabs of one kind in one cell.
    /// </summary>
    public class DoubleStoneSlabBlock : StoneSlabBlock
    {
        public DoubleStoneSlabBlock(byte id) : base(id, true)
        {
        }
    }
}
