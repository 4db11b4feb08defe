/*
 * Declares a plain block with rock material and no custom faces.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    public class HardenedClayBlock : Block
    {
        public HardenedClayBlock(byte id) : base(id, BlockMaterial.Rock)
        {}
    }
}
