/*
 * Flat 0.016-high pad placed on water. Its direction comes from a hash of the world position
 * rather than metadata, so each cell gets a fixed pseudo-random direction, and GetOffset moves the
 * origin to a matching corner of the cell. Placement needs water with metadata 0 and air above it.
 * A change reported from below removes the pad when the water is gone.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class LilyPadBlock : AsymmetricBlock
{
    readonly Vector3 _size = new Vector3(1, 0.016f, 1);

    public LilyPadBlock(byte id, BlockMaterial material) : base(id, material)
    {
        // The icon is flattened to the pad's height.
        IconLocalYScale = _size.y;
        IsCube = false;
    }

    public override Vector3 EnemyItemOffset { get { return new Vector3(0, -0.7f, 0.2f); } }
    public override Vector3 EnemyItemCorrectionRotate { get { return new Vector3(0, 0, 0); } }

    public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
    {
        BlockBuilder = blockBuilderFactory.CreateAsymmetricBuilder();
        Vertices = Builder.BlockBuilder.Bounds2Vertices(_size);
    }

    public override Vector3 BaseBuildToolOffset { get { return Vector3.zero; } }

    public override Vector3 GetSize(byte metaData)
    {
        return _size;
    }

    public override Vector3 GetOffset(byte metaData, Vector3i position)
    {
        switch (GetDirection(metaData, position))
        {
            // Vector3.forward is (0,0,1) and right is (1,0,0), so the four directions pick the
            // four corners of the cell's bottom square.
            case CardinalDirections.North: return Vector3.zero;
            case CardinalDirections.South: return Vector3.forward + Vector3.right;
            case CardinalDirections.East: return Vector3.forward;
            case CardinalDirections.West: return Vector3.right;
        }
        return Vector3.zero;
    }

    public override CardinalDirections GetDirection(int direction, Vector3i position)
    {
        // Coordinates are mixed with wrapping int arithmetic, and bits 16–17 of the result pick
        // one of four values. Metadata is ignored, so the same cell always yields the same
        // direction.
        int hash = position.X * 3129871 ^ position.Z * 116129781 ^ position.Y;
        hash = hash * hash * 42317861 + hash * 11;
        return (CardinalDirections)(3 & (hash >> 16));
    }

    public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
    {
        // The hit side leads to the floor cell, which must be Water or DynamicWater with metadata
        // 0. The cell above it must be Air and must pass the base check.
        var identifyPosition = hitPosition + (Vector3i)side + Vector3i.Up;
        var floorBlock = map.GetBlockData(hitPosition + (Vector3i)side);
        bool isWater = floorBlock.Id == (byte)BlockIdEnum.Water || floorBlock.Id == (byte)BlockIdEnum.DynamicWater;
        bool isFree = floorBlock.Metadata == 0 && ReferenceEquals(map.GetBlockMaterial(identifyPosition.X, identifyPosition.Y, identifyPosition.Z), BlockMaterial.Air);
        return isWater && isFree && base.CanBePlaced(map, side, identifyPosition);
    }

    public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map,
        out int vertexCount, byte initResult = 0)
    {
        // The result is fixed and ignores neighbours and blockData.
        vertexCount = 24;
        return 16;
    }

    public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
    {
        // Reacts only when direction is Up. Position is then the cell under the pad, and the pad
        // at position + Up breaks when that cell holds no block or a non-water block.
        if (direction != Vector3i.Up) return;

        var block = map.GetBlock(position.X, position.Y, position.Z);
        if (block == null || !block.IsWater)
            BreakBlock(map, blockProcessService, position + Vector3i.Up);
    }
}
}
