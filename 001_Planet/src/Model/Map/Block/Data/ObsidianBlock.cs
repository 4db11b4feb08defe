/*
 * Describes obsidian, a rock block whose only difference from plain rock is the explosion
 * resistance set in its constructor.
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
    /// Obsidian, which withstands explosions.
    /// </summary>
    public class ObsidianBlock : Block
    {
        public ObsidianBlock(byte id) : base(id, BlockMaterial.Rock)
        {
            SetResistance(2000f);
        }
    }
}
