/*
 * Declares a plain block with sand material and no custom faces.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
public class GravelBlock : Block
{
    public GravelBlock(byte id) : base(id, BlockMaterial.Sand)
    {}
}
}
