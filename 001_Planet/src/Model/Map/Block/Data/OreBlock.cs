using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// An ore in stone: coal, iron, gold, diamond or lapis lazuli.
    /// </summary>
    public class OreBlock : Block
    {
        public OreBlock(byte id) : base(id, BlockMaterial.Rock)
        {
        }
    }
}
