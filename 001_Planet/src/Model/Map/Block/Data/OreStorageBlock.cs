using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A block of stored ore: gold, iron, diamond or emerald.
    /// </summary>
    public class OreStorageBlock : Block
    {
        public OreStorageBlock(byte id) : base(id, BlockMaterial.Iron)
        {
        }
    }
}
