/*
 * Sand-material block with no behaviour beyond the Block base.
 */
using Planet.Enums;

namespace Planet.Model.Map.Block.Data
{
    public class SoulSandBlock : Block
    {
        public SoulSandBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Sand)
        {
        }
    }
}
