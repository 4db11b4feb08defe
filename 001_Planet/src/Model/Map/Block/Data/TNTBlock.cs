using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// TNT; metadata 1 marks it lit. Unlit TNT is passed through (see BlockData.IsObstacle).
    /// </summary>
    public class TNTBlock : Block
    {
        public TNTBlock(byte id) : base(id, BlockMaterial.TNT)
        {
        }
    }
}
