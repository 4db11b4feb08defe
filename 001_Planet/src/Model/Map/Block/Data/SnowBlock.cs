/*
 * A plain block with the CraftedSnow material and no overrides, so its shape, textures and
 * placement all come from Block.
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
    /// A full block of snow.
    /// </summary>
    public class SnowBlock : Block
    {
        public SnowBlock(byte id) : base(id, BlockMaterial.CraftedSnow)
        {
        }
    }
}
