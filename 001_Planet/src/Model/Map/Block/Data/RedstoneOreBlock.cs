/*
 * Describes redstone ore, a rock block with no behaviour of its own beyond the base Block.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Redstone ore.
    /// </summary>
    public class RedstoneOreBlock : Block
    {
        public RedstoneOreBlock(byte id) : base(id, BlockMaterial.Rock)
        {
        }
    }
}
