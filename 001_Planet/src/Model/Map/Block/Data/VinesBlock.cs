/*
 * Describes a thin, non-solid vine block whose metadata byte records what holds it up: bits 1, 2,
 * 4 and 8 each stand for one supporting side, and bit 16 marks a solid cube above it. GetMetadata
 * builds those bits at placement. GetVisibleFaces turns them into a face mask for meshing.
 * GetSize, GetOffset and GetCursorOffset read them after stripping bit 16. OnNeighborBlockChange
 * and BreakBlock clear bits whose support is gone and break a vine once no bit is left, so removal
 * can cascade down a column of vines.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class VinesBlock : Block
    {
        /// <summary>
        /// One atlas rectangle serves every face; it stays the default empty Rect until
        /// RegisterTexture has run, so textures must be registered before faces are requested.
        /// </summary>
        private Rect _texture;
        public VinesBlock(byte id) : base(id, BlockMaterial.Plants)
        {
            IsCube = false;
            IsSolid = false;
            IsTransparent = true;
        }

        protected override Vector3 DefaultSize
        {
            get
            {
                // A full-height panel one sixteenth of a block (0.0625) thick along z; GetSize
                // moves this thickness onto x for east and west vines.
                return new Vector3(1f, 1f, 0.0625f);
            }
        }

        public override Vector3 EnemyItemOffset
        {
            get
            {
                return new Vector3(-0.45f, -0.7f, 0f);

            }
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get
            {
                return new Vector3(0f, 0f, 0f);

            }
        }

        public override Vector3 EnemyItemScale
        {
            get
            {
                return Vector3.one * 0.5f;
            }
        }

        public override Vector3 CorrectionPosition
        {
            get
            {
                return new Vector3(-0.2f, -0.3f, -1f);

            }
        }
        public override Vector3 CorrectionRotate
        {
            get
            {
                return new Vector3(-60f, -80f, 0f);
            }
        }

        public override Vector3 CorrectionScale
        {
            get
            {
                return Vector3.one * 1.5f;

            }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateVinesBuilder();
            // Vertices is taken from the builder just created, so it has to be read after
            // BlockBuilder is assigned.
            Vertices = BlockBuilder.Vertices;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // The bottom face gets an empty rectangle, so no texture area is sampled there; every
            // other face uses the single vine texture.
            return face == CubeFace.Bottom ? new Rect(0, 0, 0, 0) : _texture;
        }

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {
            // The preview shows the texture on every face, including the bottom.
            return _texture;
        }

        public override bool IsPlacedRelativePlayer()
        {
            return false;
        }

        public override Vector3 GetSize(byte metaData)
        {
            // Drops the above-support flag before the side bits are read: with bit 16 set, XOR
            // removes it, so 20 becomes 4; without it the value is used unchanged.
            var data = (metaData & 16) == 16 ? metaData ^ 16 : metaData;
            // Only a single side bit gets a thin panel; combined sides such as 3 (1|2), or 0, fall
            // through to a full 1x1x1 size.
            switch (data)
            {
                case 1:
                case 2:
                case 4:
                case 8:
                    switch (GetDirection(data))
                    {
                        case CardinalDirections.East:
                        case CardinalDirections.West:
                            // East and west vines lie across x, so the thickness moves there:
                            // metadata 24 strips to 8, reads as East and gives (0.0625, 1, 1).
                            return new Vector3(DefaultSize.z, 1f, 1f);

                        default:
                            return DefaultSize;
                    }
            }
            return Vector3.one;
        }

        /// <summary>
        /// Adds no boxes at all, so vines contribute nothing to entity collision.
        /// </summary>
        public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB, List<AABB> collisionList)
        {

        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            return Vector3.zero;
        }

        public override Vector3 GetCollisionOffset(byte metaData)
        {
            // The collision offset reuses the cursor offset, keeping both on the same thin panel.
            return GetCursorOffset(metaData);
        }

        public override Vector3 GetCursorOffset(byte metaData)
        {
            var data = (metaData & 16) == 16 ? metaData ^ 16 : metaData;
            switch (data)
            {
                case 1:
                case 2:
                case 4:
                case 8:
                    // East moves the cursor to x = 1 - 0.0625 = 0.9375 and North to z = 0.9375,
                    // against the far side of the cell; South and West stay at the cell origin.
                    switch (GetDirection(data))
                    {
                        case CardinalDirections.East:
                            return new Vector3(1f - DefaultSize.z, 0, 0);
                        case CardinalDirections.South:
                        case CardinalDirections.West:
                            return Vector3.zero;
                        case CardinalDirections.North:
                            return new Vector3(0, 0, 1 - DefaultSize.z);
                        default:
                            return base.GetCursorOffset(metaData);
                    }
            }
            return Vector3.zero;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            var data = (metaData & 16) == 16 ? metaData ^ 16 : metaData;
            switch (data)
            {
                case 1:
                case 2:
                case 4:
                case 8:
                    // Render offsets differ from cursor offsets: East gives (0.9375, 0, 1), West
                    // (0.0625, 0, 0), South (1, 0, 0.0625) and North (0, 0, 0.9375); combined or
                    // zero bits get no offset.
                    switch (GetDirection(data))
                    {
                        case CardinalDirections.East:
                            return new Vector3(1f - DefaultSize.z, 0, 1f);
                        case CardinalDirections.West:
                            return new Vector3(DefaultSize.z, 0, 0);
                        case CardinalDirections.South:
                            return new Vector3(1f, 0, DefaultSize.z);
                        case CardinalDirections.North:
                            return new Vector3(0, 0, 1f - DefaultSize.z);
                        default:
                            return base.GetOffset(metaData);
                    }
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Maps a single side bit to a direction: 1 North, 2 West, 4 South, 8 East; any other
        /// value, including combined bits, yields North.
        /// </summary>
        public override CardinalDirections GetDirection(int direction)
        {
            switch (direction)
            {
                case 4:
                    return CardinalDirections.South;
                case 1:
                    return CardinalDirections.North;
                case 2:
                    return CardinalDirections.West;
                case 8:
                    return CardinalDirections.East;
                default:
                    return CardinalDirections.North;
            }
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // Vines may only go on a side face of the hit block, never on its top or bottom.
            var onTheSide = side != CardinalDirections.Bottom && side != CardinalDirections.Top;
            var block = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            // The hit block must exist, be a cube, be non-transparent and not have id 44.
            var isSlabOrStair = block != null && block.IsCube && !(block.IsTransparent || block.Id == 44);
            // The && chain short-circuits, so the base placement rules are asked only when both
            // local checks pass.
            return onTheSide && isSlabOrStair && base.CanBePlaced(map, side, hitPosition);
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
        {
            var data = blockData.Metadata;
            vertexCount = 0;
            // Each side bit selects one face bit of the result and adds one four-vertex quad: 1
            // gives 1, 2 gives 8, 4 gives 2, 8 gives 4, and bit 16 is passed through.
            if ((data & 1) == 1)
            {
                initResult |= 1; //back
                vertexCount += 4;
            }
            if ((data & 2) == 2)
            {
                initResult |= 8; //left
                vertexCount += 4;
            }
            if ((data & 4) == 4)
            {
                initResult |= 2; //forward
                vertexCount += 4;
            }
            if ((data & 8) == 8)
            {
                initResult |= 4; //right
                vertexCount += 4;
            }
            if ((data & 16) == 16)
            {
                initResult |= 16; //double side
                vertexCount += 4;
            }
            // Bit 32 is always cleared, even if the caller set it in initResult. For example,
            // metadata 5 gives faces 1|2 = 3 with 8 vertices, and metadata 21 gives 19 with 12
            // vertices.
            initResult = (byte)(initResult & ~32);
            return initResult;
        }

        public override Vector3i GetAlphaCoords(CubeFace face)
        {
            return Vector3i.Zero;
        }

        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var meta = new BlockMetadata();
            // Looks one cell above cursorPos + direction; a solid cube there sets bit 16.
            var pos = cursorPos + (Vector3i)direction + Vector3i.Up;
            var block = map.GetBlock(pos.X, pos.Y, pos.Z);
            if (block != null && block.IsCube && block.IsSolid)
            {
                meta.DataLo = (byte)(meta.DataLo | 16);
            }
            // The placement direction adds exactly one side bit: East 2, West 8, South 1, North 4.
            // Any other direction adds none, which leaves only bit 16 or zero.
            switch (direction)
            {
                case CardinalDirections.East:
                    meta.DataLo = (byte)(meta.DataLo | 2);
                    break;
                case CardinalDirections.West:
                    meta.DataLo = (byte)(meta.DataLo | 8);
                    break;
                case CardinalDirections.South:
                    meta.DataLo = (byte)(meta.DataLo | 1);
                    break;
                case CardinalDirections.North:
                    meta.DataLo = (byte)(meta.DataLo | 4);
                    break;
                default:
                    break;
            }
            return meta;
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
        {
            // With direction Up the vine sits above the changed cell, and a block below never
            // counts as support, so nothing is done.
            if (direction == Vector3i.Up)
            {
                return;
            }
            // blockPos is the neighbour that may hold a vine, and blockPos2 is the cell above it,
            // where a vine can keep a side bit alive.
            var blockPos = position + direction;
            var blockPos2 = blockPos + Vector3i.Up;
            var neighborData = map.GetBlockData(blockPos).Metadata;

            var block = map.GetBlock(position.X, position.Y, position.Z);
            var updateData = map.GetBlockData(blockPos2);

            var newNeighborData = neighborData;

            // Acts only when the cell at position is now empty, meaning the supporting block was
            // removed.
            if (block == null)
            {
                // flag is the bit whose support sat at position: Forward 4, Back 1, Left 8, Right
                // 2, and Down 16 (the block above the vine).
                var flag = 0;
                if (direction == Vector3i.Forward)
                {
                    flag = 4;
                }
                else if (direction == Vector3i.Back)
                {
                    flag = 1;
                }
                else if (direction == Vector3i.Left)
                {
                    flag = 8;
                }
                else if (direction == Vector3i.Right)
                {
                    flag = 2;
                }
                else if (direction == Vector3i.Down)
                {
                    flag = 16;
                }
                if (flag != 0)
                {
                    if ((neighborData & flag) == flag)
                    {
                        // The bit is cleared when the lost support was above, or when no vine
                        // above carries the same bit. For example, neighbour metadata 6, direction
                        // Forward and no vine above give 6 ^ 4 = 2.
                        if (direction == Vector3i.Down || updateData.Id != Id || (updateData.Id == Id && (updateData.Metadata & flag) == 0))
                        {
                            newNeighborData = (byte)(neighborData ^ flag);
                        }
                    }
                }

                // With no bits left the vine is broken through this class's BreakBlock without an
                // event; otherwise the narrowed metadata is written back only if it changed.
                if (newNeighborData == 0)
                {
                    BreakBlock(map, blockProcessService, blockPos, null, false);
                }
                else if (newNeighborData != neighborData)
                {
                    blockProcessService.PutBlockData(Id, newNeighborData, blockPos, false);
                }
            }
        }

        public override void BreakBlock(IMap map, IBlocksProcessService blockProcessService, Vector3i position, float? particlesLight = null, bool sendEvent = true)
        {
            // Before this vine goes, the vine directly below re-checks the side supports it still
            // has.
            var position2 = position + Vector3i.Down;
            var data = map.GetBlockData(position2.X, position2.Y, position2.Z);
            var block = map.GetBlock(data.Id);

            var content = data.Metadata;
            var content2 = content;
            if (block != null && block.Id == Id)
            {
                // Visits bits 1, 2, 4 and 8 only, so the lower vine keeps bit 16. Bits are tested
                // on content and cleared on content2, so each XOR removes a bit that is known to
                // be set.
                for (var i = 1; i < 16; i = i << 1)
                {
                    if ((content & i) != i)
                    {
                        continue;
                    }
                    var offset = Vector3i.Zero;
                    switch (i)
                    {
                        case 4:
                            offset = Vector3i.Forward;
                            break;
                        case 1:
                            offset = Vector3i.Back;
                            break;
                        case 8:
                            offset = Vector3i.Left;
                            break;
                        case 2:
                            offset = Vector3i.Right;
                            break;
                    }
                    // The support for a bit sits at the lower vine minus its offset, the same
                    // layout that OnNeighborBlockChange uses.
                    var pos = position2 - offset;
                    block = map.GetBlock(pos.X, pos.Y, pos.Z);
                    if (block == null || !block.IsCube || !block.IsSolid)
                    {
                        // clear bit
                        content2 = (byte)(content2 ^ i);
                    }
                }
                // A lower vine left with zero bits is broken by recursion, which repeats this
                // check on the vine beneath it, so a column collapses cell by cell. For example,
                // lower metadata 6 with air behind bit 4 becomes 2 and is written back.
                if (content2 == 0)
                {
                    BreakBlock(map, blockProcessService, position2, null, false);

                }
                else if (content2 != content)
                {
                    blockProcessService.PutBlockData(Id, content2, position2, false);
                }
            }

            // The vine at position itself is removed last, after the one below has been updated.
            base.BreakBlock(map, blockProcessService, position, particlesLight, sendEvent);
        }
    }
}
