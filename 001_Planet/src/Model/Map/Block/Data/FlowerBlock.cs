using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A small plant drawn as a cross: it is walked through and does not stop light.
    /// </summary>
    public class FlowerBlock : CrossBlock
    {
        public FlowerBlock(byte id) : this(id, BlockMaterial.Plants)
        {
        }

        protected FlowerBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsTransparentTexture = true;
        }

        /// <summary>
        /// A plant needs ground under it: not air, liquid or another plant.
        /// </summary>
        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            Vector3i below = hitPosition + side + Vector3i.Down;
            Block ground = map.GetBlock(below.X, below.Y, below.Z);
            return ground != null && ground.IsSolid && !ground.Material.IsLiquid && base.CanBePlaced(map, side, hitPosition);
        }
    }
}
