/*
 * Models a stair block whose metadata holds the facing in the low two bits (0 west, 1 east, 2
 * south, 3 north as GetDirection reads them) and an upside-down flag in the value-4 bit. Collision
 * uses two boxes, a half-height slab and an upper step, and adds a quarter-cell corner piece when
 * the stair in front turns. GetCollisionOffset and GetSize position each box. Rendering also works
 * per piece: the plain GetVisibleFaces override only reports a fixed vertex budget, while the
 * overload that takes a part index builds the face mask for that piece. CheckNeighborBlock, used
 * by both paths, classifies the stair in front or behind as turning one way, the other way, or not
 * at all.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StairsBlock : Block
    {
        private Rect _texture;
        private Rect _textureScaleY;
        private Rect _textureScaleX;
        private Rect _textureScaleXY;

        public StairsBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Stairs)
        {
            IsCube = false;
            IsTransparent = true;
            IconLocalYScale = 0.5f;
            IsSolid = false;
        }
        
        public override void InitBuilder(Builder.IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateStairsBlockBuilder();
            // Vertices come from the stairs builder instead of a size, since the shape is not a
            // single box.
            Vertices = BlockBuilder.Vertices;
        }

        public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB,
                                                     List<AABB> collisionList)
        {
            // position points ahead along the facing and position2 behind it; facing north (3),
            // for example, gives Forward and Back.
            var position = new Vector3i();
            var position2 = new Vector3i();
            Vector3i thisPos = new Vector3i(x, y, z);
            switch (blockData.Data & 3)
            {
                case 3: // North
                    position = Vector3i.Forward;
                    position2 = Vector3i.Back;
                    break;
                case 1: // East
                    position = Vector3i.Right;
                    position2 = Vector3i.Left;
                    break;
                case 2: // South
                    position = Vector3i.Back;
                    position2 = Vector3i.Forward;
                    break;
                case 0: // West
                    position = Vector3i.Left;
                    position2 = Vector3i.Right;
                    break;
            }
            // left classifies the stair in front and right the one behind, each as −1, 0 or 1.
            int left = CheckNeighborBlock(map, thisPos, thisPos + position);
            int right = CheckNeighborBlock(map, thisPos, thisPos + position2);
            // Two boxes normally; a turning stair in front (left ±1) adds a third, the corner
            // piece.
            var height = 2 + Mathf.Abs(left);
            for (int upperHalf = 0; upperHalf < height; upperHalf++)
            {
                // right is passed as isExternal and left as isInternal.
                AABB tempAABB = GetCollisionBoundingBox(blockData, x, y, z, upperHalf, right, left);

                if (tempAABB != null)
                {
                    if (entityAABB.IntersectWith(tempAABB))
                    {
                        // A box that overlaps the entity is still dropped unless this block data
                        // is an obstacle; boxes come from AABB.AABBPool.
                        if (blockData.IsObstacle)
                            collisionList.Add(tempAABB);
                    }
                }
            }
        }

        /// <summary>
        /// The box spans from the cell position plus the offset to the position plus offset plus
        /// size, so GetSize gives the extent and GetCollisionOffset the start.
        /// </summary>
        private AABB GetCollisionBoundingBox(BlockData blockData, int x, int y, int z, int upperHalf, int isExternal,
                                             int isInternal)
        {
            Vector3 offset = GetCollisionOffset(blockData.Data, upperHalf, isExternal, isInternal);
            Vector3 size = GetSize(blockData.Data, upperHalf, isExternal) + offset;
            return AABB.AABBPool.GetAABB(x + offset.x, y + offset.y, z + offset.z, x + size.x, y + size.y, z + size.z);
        }

        /// <summary>
        /// Piece 0 is the half-height slab over the whole cell. Piece 2, or piece 1 when the stair
        /// behind turns, is a full-height quarter column. Otherwise piece 1 is a full-height half
        /// of the cell, halved along z for north and south and along x for west and east.
        /// </summary>
        private Vector3 GetSize(byte metaData, int upperHalf, int isExternal)
        {
            if (upperHalf == 0) //лестница
            {
                return new Vector3(1f, 0.5f, 1f);
            }
            //край сверху
            if (upperHalf == 2 || isExternal != 0)
            {
                return new Vector3(0.5f, 1.0f, 0.5f);
            }
            switch (metaData & 3)
            {
                case 2://south
                case 3://north
                    return new Vector3(1.0f, 1.0f, 0.5f);
                case 0://west
                case 1://east
                    return new Vector3(0.5f, 1.0f, 1.0f);
            }
            return new Vector3(1f, 1f, 0.5f);
        }

        private Vector3 GetCollisionOffset(byte metaData, int upperHalf, int isExternal, int isInternal)
        {
            // The upside-down flag lifts only the slab by 0.5; the step pieces always start at the
            // cell floor and run the full height.
            float h = ((metaData & 4) == 4) ? 0.5f : 0f;
            if (upperHalf == 0) //лестница
            {
                return new Vector3(0, h, 0);
            }
            // Example, facing north: isExternal 1 gives x offset 0.5, so the quarter column covers
            // x 0.5–1, z 0–0.5; isExternal −1 clamps to 0, giving x 0–0.5; isExternal 0 uses the
            // half size 1×1×0.5 over z 0–0.5.
            if (upperHalf == 1)
            {
                switch (metaData & 3)
                {
                    case 3://north
                        return new Vector3(Mathf.Max(0.5f * isExternal, 0.0f), 0f, 0f);
                    case 0://west
                        return new Vector3(0.5f, 0f, Mathf.Max(0.5f * -isExternal, 0.0f));
                    case 2://south
                        return new Vector3(Mathf.Max(0.5f * isExternal, 0.0f), 0.0f, 0.5f);
                    case 1://east
                        return new Vector3(0.0f, 0.0f, Mathf.Max(0.5f * -isExternal, 0.0f));
                    default:
                        return Vector3.zero;
                }
            }
            // The corner piece is placed from isInternal the same way, on the opposite half along
            // the facing from the step: facing north puts it at z 0.5–1, while the step sits at z
            // 0–0.5.
            if (upperHalf == 2)
            {
                switch (metaData & 3)
                {
                    case 3://north
                        return new Vector3(Mathf.Max(0.5f * isInternal, 0f), 0f, 0.5f);
                    case 0://west
                        return new Vector3(0f, 0f, Mathf.Max(0.5f * -isInternal, 0f));
                    case 2://south
                        return new Vector3(Mathf.Max(0.5f * isInternal, 0f), 0f, 0f);
                    case 1://east
                        return new Vector3(0.5f, 0f, Mathf.Max(0.5f * -isInternal, 0f));
                    default:
                        return Vector3.zero;
                }
            }
            return Vector3.zero;
        }

        public override Vector3 GetCursorSize(byte metaData)
        {
            // Cursor box is the full cell plus DefaultCursorSize, whatever the metadata.
            return Vector3.one + DefaultCursorSize;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Side faces use the half-height crop; top and bottom use the whole texture.
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _textureScaleY;
                case CubeFace.Top:
                case CubeFace.Bottom:
                    return _texture;
                default:
                    return _texture;
            }
        }

        /// <summary>
        /// Texture lookup for the smaller pieces: isScaleXY returns the quarter crop, sides use
        /// _textureScaleY, and top or bottom use _textureScaleY for north and south facings and
        /// _textureScaleX for west and east.
        /// </summary>
        public Rect GetTopFace(CubeFace face, BlockData blockData, bool isScaleXY = false)
        {
            if (isScaleXY) return _textureScaleXY;
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _textureScaleY;
                case CubeFace.Top:
                case CubeFace.Bottom:
                    switch (blockData.Data & 3)
                    {
                        case 2: // South
                        case 3: // North
                            return _textureScaleY;
                        case 0: // West
                        case 1: // East
                            return _textureScaleX;
                    }
                    break;
            }
            return _textureScaleY;
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
            // The same atlas rectangle is fetched once per variant and scaled by (1, 0.5), (0.5,
            // 1) and (0.5, 0.5).
            _textureScaleY = Tools.EnhancedMath.Scale(atlasResources.GetBlockTextureRect(TextureName), 1, 0.5f);
            _textureScaleX = Tools.EnhancedMath.Scale(atlasResources.GetBlockTextureRect(TextureName), 0.5f, 1);
            _textureScaleXY = Tools.EnhancedMath.Scale(atlasResources.GetBlockTextureRect(TextureName), 0.5f, 0.5f);
        }

        public override CardinalDirections GetDirection(int direction)
        {
            // Only the low two bits count, so the upside-down flag does not change the result: 6
            // reads as south, like 2.
            switch (direction & 3)
            {
                case 2: // South
                    return CardinalDirections.South;
                case 3: // North
                    return CardinalDirections.North;
                case 1: // East
                    return CardinalDirections.East;
                case 0: // West
                    return CardinalDirections.West;
            }
            return CardinalDirections.North;
        }
        
        public override byte GetVisibleFaces(BlockData blockData, Tools.Map.Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
        {
            // Reports a fixed budget of 14 quads (56 vertices) and sets no face bits; the part
            // overload below computes the real masks.
            vertexCount = 14 * 4; // size
            return 0;
        }

        public byte GetVisibleFaces(BlockData blockData, Tools.Map.Vector3i worldPos, IMap map, int part)
        {
            // byte1 points ahead along the facing and byte2 behind it, matching
            // AddCollisionBoxesToList.
            var byte1 = new Vector3i();
            var byte2 = new Vector3i();
            switch (blockData.Data & 3)
            {
                case 3: // North
                    byte1 = Vector3i.Forward;
                    byte2 = Vector3i.Back;
                    break;
                case 1: // East
                    byte1 = Vector3i.Right;
                    byte2 = Vector3i.Left;
                    break;
                case 2: // South
                    byte1 = Vector3i.Back;
                    byte2 = Vector3i.Forward;
                    break;
                case 0: // West
                    byte1 = Vector3i.Left;
                    byte2 = Vector3i.Right;
                    break;
            }
            byte result = 0;
            // Set to 1 by the value-4 bit, which swaps whether face 4 or face 5 counts as the
            // bottom in the checks below.
            var upsideDown = ((blockData.Data & 4) == 4) ? 1 : 0;
            int left = CheckNeighborBlock(map, worldPos, worldPos + byte1);
            int right = CheckNeighborBlock(map, worldPos, worldPos + byte2);
            var localPos = Chunk.ToLocalPosition(worldPos);
            var chunkPos = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPos);

            for (int i = 0; i < Vector3i.Directions.Length; i++)
            {
                bool flag1 = false;
                var bit = (byte)(1 << i);
                if ((result & bit) == bit) continue;
                BlockData data2;
                // Neighbours inside the chunk are read from the chunk; those past its edge are
                // read through the map.
                var temp = localPos + Vector3i.Directions[i];
                if (temp.X >= 0 && temp.X < Chunk.CHUNK_SIZE && temp.Y >= 0 && temp.Y < Chunk.SIZE_Y &&
                    temp.Z >= 0 && temp.Z < Chunk.CHUNK_SIZE)
                {
                    data2 = chunk.GetBlockData(temp.X, temp.Y, temp.Z);
                }
                else
                {
                    var otherWorldPos = worldPos + Vector3i.Directions[i];
                    data2 = map.GetBlockData(otherWorldPos.X, otherWorldPos.Y, otherWorldPos.Z);
                }
                var block = map.GetBlock(data2.Id);
                
                // A stub neighbour sets the value-128 bit, outside the face bits, and leaves that
                // face hidden.
                if (data2.Id == (byte)BlockIdEnum.Stub) // 255
                {
                    result |= 128;
                    continue;
                }
                // flag1 marks an exposed face: the neighbour is air, or a transparent block of a
                // different id.
                if (data2.Id == (int)BlockIdEnum.Air || data2.IsTransparent && data2.Id != blockData.Id) flag1 = true;
                // Pieces above the slab never draw the face they rest on (face 5, or 4 when upside
                // down), even when it is exposed.
                if ((part > 0) && (i == 5 - upsideDown)) continue;
                // Against a covering neighbour that is not a stair, the slab keeps only face 4 (5
                // when upside down). The upper pieces drop faces 4 and 5, then for each facing
                // always hide one horizontal face and hide the two side faces depending on the
                // sign of right (slab and step) or left (corner piece).
                if (!flag1 && block.Material != Model.Map.Block.Material.BlockMaterial.Stairs)
                {
                    if (part == 0 && i != 4 && i != 5) continue; //осн лестница если не нижн не верхн грань
                    if (part == 0 && i == 5 - upsideDown) continue; //осн лестница если низ
                    if (part > 0 && i == 4 + upsideDown) continue; //край лестница если верх
                    switch (blockData.Data & 3)
                    {
                        // Example, facing north with right 0: face 1 is always hidden, and for the
                        // step both face 2 (right ≥ 0) and face 3 (right ≤ 0) are hidden.
                        case 3: // North
                            if (i == 1) continue;
                            if (i == 2 && right >= 0 && part < 2) continue; //осн лестница если юг и справа склон
                            if (i == 3 && right <= 0 && part < 2) continue; //осн лестница если север и слева склон
                            if (i == 2 && left >= 0 && part == 2) continue; //край лестница если юг и справа склон
                            if (i == 3 && left <= 0 && part == 2) continue; //край лестница если север и слева склон
                            break;
                        case 1: // East
                            if (i == 3) continue;
                            if (i == 0 && right <= 0 && part < 2) continue; //осн лестница если восток и слева склон
                            if (i == 1 && right >= 0 && part < 2) continue; //осн лестница если запад и справа склон
                            if (i == 0 && left <= 0 && part == 2) continue; //край лестница если восток и слева склон
                            if (i == 1 && left >= 0 && part == 2) continue; //край лестница если запад и справа склон
                            break;
                        case 2: // South
                            if (i == 0) continue;
                            if (i == 2 && right >= 0 && part < 2) continue; //осн лестница если юг и справа склон
                            if (i == 3 && right <= 0 && part < 2) continue; //осн лестница если север и слева склон
                            if (i == 2 && left >= 0 && part == 2) continue; //край лестница если юг и справа склон
                            if (i == 3 && left <= 0 && part == 2) continue; //край лестница если север и слева склон
                            break;
                        case 0: // West
                            if (i == 2) continue;
                            if (i == 0 && right <= 0 && part < 2) continue; //осн лестница если запад и слева склон
                            if (i == 1 && right >= 0 && part < 2) continue; //осн лестница если восток и справа склон
                            if (i == 0 && left <= 0 && part == 2) continue; //край лестница если запад и слева склон
                            if (i == 1 && left >= 0 && part == 2) continue; //край лестница если восток и справа склон
                            break;
                    }
                }
                else if (!flag1)
                {
                    switch (blockData.Data & 3)
                    {
                        case 3: // North
                            if ((i == 0 || i == 1) && part == 2) continue;
                            break;
                        case 1: // East
                            if ((i == 2 || i == 3) && part == 2) continue;
                            break;
                        case 2: // South
                            if ((i == 0 || i == 1) && part == 2) continue;
                            break;
                        case 0: // West
                            if ((i == 2 || i == 3) && part == 2) continue;
                            break;
                    }
                }

                // Any face not skipped above is drawn.
                result |= bit;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 unless the block at otherPosition is a stair with the same upside-down flag as
        /// the stair at selfPosition and a perpendicular facing. In that case a north or south
        /// stair scores a west neighbour 1 and an east neighbour −1, and an east or west stair
        /// scores north 1 and south −1. Both stairs' data are read from the map.
        /// </summary>
        public int CheckNeighborBlock(IMap map, Vector3i selfPosition, Vector3i otherPosition)
        {
            var block = map.GetBlock(otherPosition.X, otherPosition.Y, otherPosition.Z);
            if (block != null && block.Material == Model.Map.Block.Material.BlockMaterial.Stairs)
            {
                var neightborData = map.GetBlockData(otherPosition.X, otherPosition.Y, otherPosition.Z);
                CardinalDirections neightborDirection = GetDirection(neightborData.Data);
                BlockData selfData = map.GetBlockData(selfPosition.X, selfPosition.Y, selfPosition.Z);
                CardinalDirections selfDirection = GetDirection(selfData.Data);
                var thisIsHalf = (selfData.Data & 4) == 4;
                var otherIsHalf = (neightborData.Data & 4) == 4;
                // An upright stair and an upside-down stair never join.
                if (!thisIsHalf && otherIsHalf || thisIsHalf && !otherIsHalf)
                {
                    return 0;
                }
                switch (selfDirection)
                {
                    case CardinalDirections.North:
                    case CardinalDirections.South:
                        switch (neightborDirection)
                        {
                            case CardinalDirections.North:
                            case CardinalDirections.South:
                                return 0;
                            case CardinalDirections.West:
                                return 1;
                            case CardinalDirections.East:
                                return -1;
                        }
                        break;
                    case CardinalDirections.East:
                    case CardinalDirections.West:
                        switch (neightborDirection)
                        {
                            case CardinalDirections.South:
                                return -1;
                            case CardinalDirections.North:
                                return 1;
                            case CardinalDirections.East:
                            case CardinalDirections.West:
                                return 0;
                        }
                        break;
                }
            }
            return 0;
        }

        public override Vector3 BaseBuildToolOffset
        {
            // The build tool preview is lifted half a block.
            get { return new Vector3(0f, 0.5f, 0f); } // 0.0f, 0.5f, 0.0f
        }

        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var metadata = new BlockMetadata();

            // Example: direction East stores 0, which GetDirection reads back as west, and North
            // stores 2, read as south. Bottom stores only the upside-down flag, 4, with facing
            // bits 0.
            switch (direction)
            {
                case CardinalDirections.East:
                    metadata.DataLo = 0;
                    break;
                case CardinalDirections.West:
                    metadata.DataLo = 1;
                    break;
                case CardinalDirections.South:
                    metadata.DataLo = 3;
                    break;
                case CardinalDirections.North:
                    metadata.DataLo = 2;
                    break;
                case CardinalDirections.Bottom:
                    metadata.DataLo |= 4;
                    break;
            }

            return metadata;
        }

        /// <summary>
        /// Fixed values for this block when held as an enemy item: an offset of −0.7 on y and 0.25
        /// on z, and, in the next property, a 45° turn about y.
        /// </summary>
        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0f, -0.7f, 0.25f); } //z = 0.25f
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(0.0f, 45.0f, 0.0f); }//CorrectionRotate
        }
    }
}
