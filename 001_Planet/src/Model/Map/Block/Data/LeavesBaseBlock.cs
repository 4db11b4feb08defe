/*
 * Plain block whose texture is flagged transparent, used as a base for leaf blocks.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
public class LeavesBaseBlock : Block
{
    public LeavesBaseBlock(byte id, BlockMaterial material) : base(id, material)
    {
        IsTransparentTexture = true;
    }
}
}
