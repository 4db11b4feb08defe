/*
 * Describes a fence gate whose metadata holds a facing and an open flag. GetMetadata sets the
 * facing when the gate is placed, and OnBlockActivated toggles the open flag.
 * AddCollisionBoxesToList, GetSize and GetOffset read the metadata back: the facing's low bit
 * chooses the axis the thin board lies on, and the open flag removes the collision boxes.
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
    /// <summary>
    /// A fence gate: facing in the low two bits, open with bit 2 (BlocksDataValue). Closed it
    /// stops walkers like a fence; open it is walked through.
    /// </summary>
    public class FenceGateBlock : Block
    {
        /// <summary>
        /// Depth of the gate board in block units, the same as PostSize in FenceBlock.
        /// </summary>
        private const float Thickness = 0.25f;

        private Rect _texture;

        public FenceGateBlock(byte id) : base(id, BlockMaterial.Fence)
        {
            IsCube = false;
            IsSolid = false;
            IsTransparentTexture = true;
        }

        public override bool IsInteractive
        {
            get { return true; }
        }

        public bool IsOpen(byte metaData)
        {
            // FenceGateOpen is used as a bit mask, so the facing bits do not affect the result.
            return (metaData & BlocksDataValue.FenceGateOpen) != 0;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateFenceGateBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            // Maps the placing direction to a facing value; any direction other than West, North
            // or East becomes South.
            switch (direction)
            {
                case CardinalDirections.West:
                    return new BlockMetadata(BlocksDataValue.FenceGateWest);
                case CardinalDirections.North:
                    return new BlockMetadata(BlocksDataValue.FenceGateNorth);
                case CardinalDirections.East:
                    return new BlockMetadata(BlocksDataValue.FenceGateEast);
                default:
                    return new BlockMetadata(BlocksDataValue.FenceGateSouth);
            }
        }

        public override Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, Vector3i position,
            BlockData blockData)
        {
            // XOR flips only the FenceGateOpen bits and leaves the facing untouched, so two
            // activations restore the original metadata. The gate's own position is returned.
            blocksProcessService.PutBlockData(Id, (byte)(blockData.Metadata ^ BlocksDataValue.FenceGateOpen), position, false);
            return position;
        }

        public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB,
            System.Collections.Generic.List<AABB> collisionList)
        {
            // An open gate adds no boxes, so entities pass through it; a closed gate gets the base
            // class's boxes.
            if (!IsOpen(blockData.Metadata))
            {
                base.AddCollisionBoxesToList(map, blockData, x, y, z, entityAABB, collisionList);
            }
        }

        public override Vector3 GetSize(byte metaData)
        {
            // Gates facing north or south run along X.
            return (metaData & 1) == 0 ? new Vector3(1f, 1f, Thickness) : new Vector3(Thickness, 1f, 1f);
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // Centres the board along its thin axis: (1 - 0.25) / 2 = 0.375, so it spans 0.375 to
            // 0.625.
            return (metaData & 1) == 0 ? new Vector3(0, 0, (1f - Thickness) / 2f) : new Vector3((1f - Thickness) / 2f, 0, 0);
        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            // Keeps the board's footprint for its facing but raises the collision height to 1.5
            // blocks, above the visible height of 1.
            Vector3 size = GetSize(metaData);
            return new Vector3(size.x, 1.5f, size.z);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _texture;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }
    }
}
