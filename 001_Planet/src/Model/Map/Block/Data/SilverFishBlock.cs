using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A block that looks like stone but holds a silverfish.
    /// </summary>
    public class SilverFishBlock : Block
    {
        public SilverFishBlock(byte id) : base(id, BlockMaterial.Clay)
        {
        }
    }
}
