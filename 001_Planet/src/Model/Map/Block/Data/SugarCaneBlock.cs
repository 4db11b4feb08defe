using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Sugar cane, a cross that stands on ground or on more cane.
    /// </summary>
    public class SugarCaneBlock : FlowerBlock
    {
        public SugarCaneBlock(byte id) : base(id, BlockMaterial.SugarCane)
        {
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            Vector3i below = hitPosition + side + Vector3i.Down;
            return map.GetBlockData(below).Id == Id || base.CanBePlaced(map, side, hitPosition);
        }
    }
}
