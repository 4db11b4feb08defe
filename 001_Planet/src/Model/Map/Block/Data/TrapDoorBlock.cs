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
    /// A trap door: a thin plate at the bottom of its cell (or the top, with bit 3 set) that
    /// stands up against its side when open (bit 2). Only wooden trap doors open by hand.
    /// </summary>
    public class TrapDoorBlock : Block
    {
        private const float Thickness = 0.1875f;

        private readonly string _textureName;
        private Rect _texture;

        public TrapDoorBlock(byte id, BlockMaterial material, string textureName) : base(id, material)
        {
            _textureName = textureName;
            IsCube = false;
            IsSolid = false;
            IsTransparentTexture = true;
        }

        public override bool IsInteractive
        {
            get { return !ReferenceEquals(Material, BlockMaterial.IronTrapDoor); }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateTrapBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// The face of the unturned plate that a face of the built one comes from. The plate is
        /// lit from its own cell, so every face gives the same light.
        /// </summary>
        public CubeFace GetTransformFace(CubeFace face, BlockData blockData)
        {
            return face;
        }

        /// <summary>
        /// The plate does not fill its cell, so its faces take the light of the cell itself.
        /// </summary>
        public Vector3i GetAlphaCoords(CubeFace face, byte data)
        {
            return Vector3i.Zero;
        }

        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            switch (direction)
            {
                case CardinalDirections.North:
                    return new BlockMetadata(BlocksDataValue.TrapDoorFacingNorth);
                case CardinalDirections.East:
                    return new BlockMetadata(BlocksDataValue.TrapDoorFacingEast);
                case CardinalDirections.South:
                    return new BlockMetadata(BlocksDataValue.TrapDoorFacingSouth);
                default:
                    return new BlockMetadata(BlocksDataValue.TrapDoorFacingWest);
            }
        }

        public override Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, Vector3i position,
            BlockData blockData)
        {
            if (!IsInteractive)
            {
                return null;
            }

            blocksProcessService.PutBlockData(Id, (byte)(blockData.Metadata ^ BlocksDataValue.TrapDoorOpen), position, false);
            return position;
        }

        public override Vector3 GetSize(byte metaData)
        {
            if ((metaData & BlocksDataValue.TrapDoorOpen) == 0)
            {
                return new Vector3(1f, Thickness, 1f);
            }

            return (metaData & 1) == 0 ? new Vector3(Thickness, 1f, 1f) : new Vector3(1f, 1f, Thickness);
        }

        public override Vector3 GetCollisionOffset(byte metaData)
        {
            if ((metaData & BlocksDataValue.TrapDoorOpen) == 0)
            {
                return (metaData & BlocksDataValue.TrapDoorTop) != 0 ? new Vector3(0, 1f - Thickness, 0) : Vector3.zero;
            }

            switch (metaData & 3)
            {
                case BlocksDataValue.TrapDoorFacingEast:
                    return new Vector3(1f - Thickness, 0, 0);
                case BlocksDataValue.TrapDoorFacingNorth:
                    return new Vector3(0, 0, 1f - Thickness);
                default:
                    return Vector3.zero;
            }
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _texture;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(_textureName);
        }
    }
}
