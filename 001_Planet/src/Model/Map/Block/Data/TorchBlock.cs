using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A torch: a small cross that gives light (see BlockSet.Luminous). Its metadata tells the
    /// wall it hangs on, or 5 when it stands on the floor (BlocksDataValue).
    /// </summary>
    public class TorchBlock : CrossBlock
    {
        public TorchBlock(byte id) : base(id, BlockMaterial.Torch)
        {
            IsTransparentTexture = true;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateTorchBuilder();
        }

        public override bool IsPlacedRelativePlayer()
        {
            return false;
        }

        /// <summary>
        /// The side clicked is the side of the block the torch leans on.
        /// </summary>
        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            switch (direction)
            {
                case CardinalDirections.East:
                    return new BlockMetadata(BlocksDataValue.TorchOnEastSide);
                case CardinalDirections.West:
                    return new BlockMetadata(BlocksDataValue.TorchOnWestSide);
                case CardinalDirections.South:
                    return new BlockMetadata(BlocksDataValue.TorchOnSouthSide);
                case CardinalDirections.North:
                    return new BlockMetadata(BlocksDataValue.TorchOnNorthSide);
                default:
                    return new BlockMetadata(BlocksDataValue.TorchOnFloor);
            }
        }

        /// <summary>
        /// A torch needs a solid block under it or behind it; it cannot hang from a ceiling.
        /// </summary>
        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            if (side == CardinalDirections.Bottom)
            {
                return false;
            }

            Block support = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            return support != null && support.IsSolid && support.IsCube && base.CanBePlaced(map, side, hitPosition);
        }
    }
}
