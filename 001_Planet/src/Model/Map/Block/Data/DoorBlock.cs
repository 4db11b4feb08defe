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
    /// A door, two cells high. The low two bits of the metadata are its facing, bit 2 is open
    /// (BlocksDataValue.DoorOpen) and bit 4 marks the upper half, which the door builder reads.
    /// Using a wooden door opens or closes both halves; an iron door does not open by hand.
    /// </summary>
    public class DoorBlock : Block
    {
        public const byte UpperHalf = 0x10;

        private const float Thickness = 0.1875f;

        private readonly string _textureName;
        private Rect _lower;
        private Rect _upper;

        public DoorBlock(byte id, BlockMaterial material, string textureName) : base(id, material)
        {
            _textureName = textureName;
            IsCube = false;
            IsSolid = false;
            IsTransparentTexture = true;
        }

        public bool IsUpperHalf(byte metaData)
        {
            return (metaData & UpperHalf) != 0;
        }

        public override bool IsInteractive
        {
            get { return !ReferenceEquals(Material, BlockMaterial.IronDoor); }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateDoorBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// The lower half takes the facing; the upper half the same facing and the upper bit.
        /// </summary>
        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            byte facing;
            switch (direction)
            {
                case CardinalDirections.North:
                    facing = BlocksDataValue.DoorFacingNorth;
                    break;
                case CardinalDirections.East:
                    facing = BlocksDataValue.DoorFacingEast;
                    break;
                case CardinalDirections.South:
                    facing = BlocksDataValue.DoorFacingSouth;
                    break;
                default:
                    facing = BlocksDataValue.DoorFacingWest;
                    break;
            }

            return new BlockMetadata(facing, (byte)(facing | UpperHalf));
        }

        /// <summary>
        /// The cell above the door's foot must be free too.
        /// </summary>
        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            Vector3i above = hitPosition + side + Vector3i.Up;
            Block blockAbove = map.GetBlock(above.X, above.Y, above.Z);
            return (blockAbove == null || blockAbove.Material.Replaceable) && base.CanBePlaced(map, side, hitPosition);
        }

        /// <summary>
        /// Opens or closes both halves; the lower half's position is returned for the server.
        /// </summary>
        public override Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, Vector3i position,
            BlockData blockData)
        {
            if (!IsInteractive)
            {
                return null;
            }

            Vector3i lower = IsUpperHalf(blockData.Metadata) ? position + Vector3i.Down : position;
            Vector3i upper = lower + Vector3i.Up;
            byte lowerData = map.GetBlockData(lower).Metadata;
            byte upperData = map.GetBlockData(upper).Metadata;
            blocksProcessService.PutBlockData(Id, (byte)(lowerData ^ BlocksDataValue.DoorOpen), lower, false);
            if (map.GetBlockData(upper).Id == Id)
            {
                blocksProcessService.PutBlockData(Id, (byte)(upperData ^ BlocksDataValue.DoorOpen), upper, false);
            }

            return lower;
        }

        /// <summary>
        /// Breaking either half breaks the other.
        /// </summary>
        public override void BreakBlock(IMap map, IBlocksProcessService blockProcessService, Vector3i position,
            float? particlesLight = null, bool sendEvent = true)
        {
            BlockData data = map.GetBlockData(position);
            Vector3i other = IsUpperHalf(data.Metadata) ? position + Vector3i.Down : position + Vector3i.Up;
            base.BreakBlock(map, blockProcessService, position, particlesLight, sendEvent);
            if (map.GetBlockData(other).Id == Id)
            {
                base.BreakBlock(map, blockProcessService, other, particlesLight, false);
            }
        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            return AlongX(metaData) ? new Vector3(Thickness, 1f, 1f) : new Vector3(1f, 1f, Thickness);
        }

        public override Vector3 GetCursorSize(byte metaData)
        {
            return GetCollisionSize(metaData, null, Vector3i.Zero) + DefaultCursorSize;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return IsUpperHalf(metaData) ? _upper : _lower;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _lower = atlasResources.GetBlockTextureRect(_textureName + "_lower");
            _upper = atlasResources.GetBlockTextureRect(_textureName + "_upper");
        }

        /// <summary>
        /// Whether the door's thin side runs along X: a closed door facing west or east, or an
        /// open one facing north or south.
        /// </summary>
        private static bool AlongX(byte metaData)
        {
            bool westOrEast = (metaData & 1) == 0;
            bool open = (metaData & BlocksDataValue.DoorOpen) != 0;
            return westOrEast != open;
        }
    }
}
