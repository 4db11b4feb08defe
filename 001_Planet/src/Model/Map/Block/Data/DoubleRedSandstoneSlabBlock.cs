namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Two red sandstone slabs in one cell.
    /// </summary>
    public class DoubleRedSandstoneSlabBlock : RedSandstoneSlabBlock
    {
        public DoubleRedSandstoneSlabBlock(byte id) : base(id, true)
        {
        }
    }
}
