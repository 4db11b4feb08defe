using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Glowstone, a full block that gives light (see BlockSet.Luminous) and lets light through.
    /// </summary>
    public class GlowStoneBlock : Block
    {
        public GlowStoneBlock(byte id) : base(id, BlockMaterial.Glass)
        {
        }
    }
}
