using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Tall grass: a replaceable plant, so a block put on its cell takes its place.
    /// </summary>
    public class GrassBlock : FlowerBlock
    {
        public GrassBlock(byte id) : base(id, BlockMaterial.Grass)
        {
        }
    }
}
