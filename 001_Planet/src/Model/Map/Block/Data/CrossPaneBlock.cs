/*
 * Abstract base for thin pane blocks that link to whichever of their four horizontal neighbors are
 * solid or carry the same Id. Each geometry query rebuilds that neighbor set from the map through
 * CheckNeighborBlock and picks a shape from how many and which neighbors link: a full cross for
 * none or all four, a half arm toward a lone neighbor, a straight bar or an L for two, and a T for
 * three. Collision boxes, cursor size and offset, and the visible-face mask are all derived from
 * that set, so they change as soon as a neighbor does. InitBuilder must run before
 * GetVisibleFaces, which reads Vertices.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Inventory;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public abstract class CrossPaneBlock : Block
    {
        /// <summary>
        /// Thickness of the mesh in Unity units.
        /// </summary>
        public const float ThicknessBlock = 0.125f;

        protected CrossPaneBlock(byte id, BlockMaterial material)
            : base(id, material)
        {
            IsCube = false;
            // With IsSolid false, another pane's CheckNeighborBlock links to this one only when
            // the Ids match, unless a subclass sets IsSolid again.
            IsSolid = false;
        }

        /// <summary>
        /// Fixed display correction; unlike the shape methods below it does not depend on
        /// neighbors.
        /// </summary>
        public override Vector3 CorrectionPosition
        {
            get
            {
                return new Vector3(-0.7f, -0.3f, -1f);
            }
        }

        public override Vector3 CorrectionRotate
        {
            get
            {
                return new Vector3(0, 30f, 15f);
            }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateCrossPaneBuilder();
            // Vertices comes from the cross-pane builder, and its length bounds the face loop in
            // GetVisibleFaces.
            Vertices = BlockBuilder.Vertices;
        }

        public override Vector3 BaseBuildToolOffset
        {
            get { return new Vector3(0.5f, 0f, 0f); }
        }

        /// <summary>
        /// Adds at most two boxes, one per bar or arm of the current shape, and only those that
        /// intersect entityAABB; a block whose data is not an obstacle adds nothing.
        /// </summary>
        public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB, System.Collections.Generic.List<AABB> collisionList)
        {
            Vector3i current = new Vector3i(x, y, z);

            // Two parts by default: the crossing bars for zero or four neighbors, the two arms of
            // an L for a corner, or the bar and stub of a T for three.
            int partCount = 2;

            CrossPaneNeighbor neighbor = new CrossPaneNeighbor(
                CheckNeighborBlock(map, current + Vector3i.Forward),
                CheckNeighborBlock(map, current + Vector3i.Back),
                CheckNeighborBlock(map, current + Vector3i.Left),
                CheckNeighborBlock(map, current + Vector3i.Right));

            // A lone stub or a straight run needs one box. Example: West and East both linked give
            // count 2 with an opposite pair, so only part 0 is built, which GetCollisionSize
            // returns as a full-length bar (1, 1, 0.125).
            if (neighbor.NeighborsCount == 1 || (neighbor.NeighborsCount == 2 && ((neighbor.IsWest && neighbor.IsEast) || (neighbor.IsNorth && neighbor.IsSouth))))
            {
                partCount = 1;
            }

            for (int i = 0; i < partCount; i++)
            {
                AABB aabb = GetCollisionBoundingBox(x, y, z, i, neighbor);
                if (aabb != null && entityAABB.IntersectWith(aabb) && blockData.IsObstacle)
                {
                    collisionList.Add(aabb);
                }
            }
        }

        /// <summary>
        /// Turns a part's offset and size into absolute min and max corners; size is added to
        /// offset first. Example with no neighbors, part 0: offset (0, 0, 0.4375) and size (1, 1,
        /// 0.125) give a box from (x, y, z + 0.4375) to (x + 1, y + 1, z + 0.5625), a slab 0.125
        /// thick centred on the block's middle.
        /// </summary>
        private AABB GetCollisionBoundingBox(int x, int y, int z, int part, CrossPaneNeighbor neighbor)
        {
            Vector3 offset = GetCollisionOffset(part, neighbor);
            Vector3 size = GetCollisionSize(part, neighbor) + offset;
            return AABB.AABBPool.GetAABB(x + offset.x, y + offset.y, z + offset.z,
                                            x + size.x, y + size.y, z + size.z);
        }

        /// <summary>
        /// Returns the extent of one part; its min corner comes from the private GetCollisionOffset
        /// overload, so the two must be changed together. ThicknessBlock × 4.5 = 0.5625 is a half
        /// arm reaching from one side past the centre strip, 1 is a full bar, and any combination
        /// not listed falls through to a whole unit cube.
        /// </summary>
        private Vector3 GetCollisionSize(int part, CrossPaneNeighbor neighbor)
        {
            switch (neighbor.NeighborsCount)
            {
                case 1:
                    // Lone neighbor: a stub along z for north or south, along x for west or east.
                    if (neighbor.IsNorth || neighbor.IsSouth)
                    {
                        return new Vector3(ThicknessBlock, 1, ThicknessBlock * 4.5f);
                    }
                    if (neighbor.IsWest || neighbor.IsEast)
                    {
                        return new Vector3(ThicknessBlock * 4.5f, 1, ThicknessBlock);
                    }
                    break;
                case 2:
                    // North and South are 0 or 1, so a sum of 2 means both are linked: one bar
                    // across the whole block.
                    if (neighbor.North + neighbor.South == 2)
                    {
                        return new Vector3(ThicknessBlock, 1, 1);
                    }
                    if (neighbor.West + neighbor.East == 2)
                    {
                        return new Vector3(1, 1, ThicknessBlock);
                    }
                    // Corner: part 0 is the x arm and part 1 the z arm of the L; the offsets
                    // decide which half each covers.
                    switch (part)
                    {
                        case 0:
                            return new Vector3(ThicknessBlock * 4.5f, 1, ThicknessBlock);
                        case 1:
                            return new Vector3(ThicknessBlock, 1, ThicknessBlock * 4.5f);
                    }
                    break;
                // T shape: a full bar along the axis that has both neighbors, plus a half arm
                // toward the third neighbor.
                case 3:
                    switch (part)
                    {
                        case 0:
                            if (neighbor.IsNorth && neighbor.IsSouth)
                            {
                                if (neighbor.IsWest && neighbor.IsEast)
                                {
                                    break;
                                }
                                return new Vector3(ThicknessBlock * 4.5f, 1, ThicknessBlock);
                            }
                            return new Vector3(1, 1, ThicknessBlock);
                        case 1:
                            if (neighbor.IsNorth && neighbor.IsSouth)
                            {
                                if (neighbor.IsWest && neighbor.IsEast)
                                {
                                    break;
                                }
                                return new Vector3(ThicknessBlock, 1, 1);
                            }
                            return new Vector3(ThicknessBlock, 1, ThicknessBlock * 4.5f);
                        case 2:
                            break;
                    }
                    break;
                // None or all four: the full cross, part 0 along x and part 1 along z.
                case 0:
                case 4:
                    switch (part)
                    {
                        case 0:
                            return new Vector3(1, 1, ThicknessBlock);
                        case 1:
                            return new Vector3(ThicknessBlock, 1, 1);
                    }
                    break;
            }
            return Vector3.one;
        }

        /// <summary>
        /// Together with GetSize this places one box over the pane's whole extent, unlike the
        /// private overload that positions separate parts. Example: North and West linked give
        /// offset (0, 0, 0.5) and size (0.5, 1, 0.5), the quarter between those arms; a lone North
        /// gives (0.4375, 0, 0.5) with size (0.125, 1, 0.5). metaData is not read.
        /// </summary>
        public override Vector3 GetCollisionOffset(byte metaData, IMap map, Vector3i position)
        {
            CrossPaneNeighbor neighbors = new CrossPaneNeighbor(
                CheckNeighborBlock(map, position + Vector3i.Forward),
                CheckNeighborBlock(map, position + Vector3i.Back),
                CheckNeighborBlock(map, position + Vector3i.Left),
                CheckNeighborBlock(map, position + Vector3i.Right));

            switch (neighbors.NeighborsCount)
            {
                case 1:
                    if (neighbors.IsNorth)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, 0.5f);
                    }
                    if (neighbors.IsSouth)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                    }
                    if (neighbors.IsWest)
                    {
                        return new Vector3(0, 0, ThicknessBlock * 3.5f);
                    }
                    if (neighbors.IsEast)
                    {
                        return new Vector3(0.5f, 0, ThicknessBlock * 3.5f);
                    }
                    break;
                case 2:
                    if (neighbors.North + neighbors.South == 2)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                    }
                    else if (neighbors.West + neighbors.East == 2)
                    {
                        return new Vector3(0, 0, ThicknessBlock * 3.5f);
                    }
                    else if (neighbors.North + neighbors.West == 2)
                    {
                        return new Vector3(0, 0, 0.5f);
                    }
                    else if (neighbors.West + neighbors.South == 2)
                    {
                        return new Vector3(0, 0, 0);
                    }
                    else if (neighbors.South + neighbors.East == 2)
                    {
                        return new Vector3(0.5f, 0, 0);
                    }
                    else if (neighbors.East + neighbors.North == 2)
                    {
                        return new Vector3(0.5f, 0, 0.5f);
                    }
                    break;
                // Three neighbors: the missing side decides which half stays empty; a missing
                // north or east side leaves the offset at zero.
                case 3:
                    if (!neighbors.IsSouth)
                    {
                        return new Vector3(0, 0, 0.5f);
                    }
                    if (!neighbors.IsWest)
                    {
                        return new Vector3(0.5f, 0, 0);
                    }
                    break;
            }

            return Vector3.zero;
        }

        /// <summary>
        /// Min corner of one collision part relative to the block origin, paired with
        /// GetCollisionSize. A lone East neighbor, for example, gives (0.4375, 0, 0.4375), so with
        /// size (0.5625, 1, 0.125) the stub runs from x 0.4375 to 1.
        /// </summary>
        private Vector3 GetCollisionOffset(int part, CrossPaneNeighbor neighbor)
        {
            switch (neighbor.NeighborsCount)
            {
                case 1:
                    if (neighbor.IsNorth)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, ThicknessBlock * 3.5f);
                    }
                    if (neighbor.IsSouth)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                    }
                    if (neighbor.IsWest)
                    {
                        return new Vector3(0, 0, ThicknessBlock * 3.5f);
                    }
                    if (neighbor.IsEast)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, ThicknessBlock * 3.5f);
                    }
                    break;
                case 2:
                    if (neighbor.North + neighbor.South == 2)
                    {
                        return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                    }
                    else if (neighbor.West + neighbor.East == 2)
                    {
                        return new Vector3(0, 0, ThicknessBlock * 3.5f);
                    }
                    switch (part)
                    {
                        case 0:
                            // Part 0, the x arm, starts at x 0 when West is linked and at 0.4375
                            // when East is.
                            if (neighbor.North + neighbor.West == 2 || neighbor.West + neighbor.South == 2)
                            {
                                return new Vector3(0, 0, ThicknessBlock * 3.5f);
                            }
                            if (neighbor.South + neighbor.East == 2 || neighbor.East + neighbor.North == 2)
                            {
                                return new Vector3(ThicknessBlock * 3.5f, 0, ThicknessBlock * 3.5f);
                            }
                            break;
                        case 1:
                            // Part 1, the z arm, starts at z 0.4375 when North is linked and at 0
                            // when South is.
                            if (neighbor.North + neighbor.West == 2 || neighbor.North + neighbor.East == 2)
                            {
                                return new Vector3(ThicknessBlock * 3.5f, 0, ThicknessBlock * 3.5f);
                            }
                            if (neighbor.West + neighbor.South == 2 || neighbor.South + neighbor.East == 2)
                            {
                                return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                            }
                            break;
                    }
                    break;
                case 3:
                    switch (part)
                    {
                        case 0:
                            if (neighbor.IsNorth && neighbor.IsSouth)
                            {
                                // Multiplying by East (0 or 1) moves the half arm to the east half
                                // when that side is linked; otherwise it starts at x 0.
                                return new Vector3(ThicknessBlock * 3.5f * neighbor.East, 0, ThicknessBlock * 3.5f);
                            }
                            return new Vector3(0, 0, ThicknessBlock * 3.5f);
                        case 1:
                            if (neighbor.IsWest && neighbor.IsEast)
                            {
                                // Likewise North picks the north or south half for the stub of a
                                // west–east T.
                                return new Vector3(ThicknessBlock * 3.5f, 0, ThicknessBlock * 3.5f * neighbor.North);
                            }
                            return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                        case 2:
                            break;
                    }
                    break;
                case 0:
                case 4:
                    switch (part)
                    {
                        case 0:
                            return new Vector3(0, 0, ThicknessBlock * 3.5f);
                        case 1:
                            return new Vector3(ThicknessBlock * 3.5f, 0, 0);
                    }
                    break;
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Shifts the cursor toward the linked sides by half of the unused width. Example: only
        /// North linked gives GetSize (0.125, 1, 0.5), halved to (0.0625, 0.5, 0.25), so the offset
        /// is (0, 0, 0.25); with both West and East linked the x terms cancel to 0.
        /// </summary>
        public override Vector3 GetCursorOffset(byte metaData, IMap map, Vector3i position)
        {
            CrossPaneNeighbor neighbors = new CrossPaneNeighbor(
                CheckNeighborBlock(map, position + Vector3i.Forward),
                CheckNeighborBlock(map, position + Vector3i.Back),
                CheckNeighborBlock(map, position + Vector3i.Left),
                CheckNeighborBlock(map, position + Vector3i.Right));

            // Find the middle of the mesh and move the cursor there
            Vector3 size = GetSize(metaData, map, position) * 0.5f;
            return new Vector3(neighbors.East * (0.5f - size.x) + neighbors.West * (size.x - 0.5f), 0,
                                neighbors.North * (0.5f - size.z) + neighbors.South * (size.z - 0.5f));
        }

        /// <summary>
        /// Each axis spans 0.5 per linked side on it, never less than ThicknessBlock: North and
        /// East give (0.5, 1, 0.5), all four give (1, 1, 1), a straight north–south run gives
        /// (0.125, 1, 1).
        /// </summary>
        public override Vector3 GetSize(byte metaData, IMap map, Vector3i position)
        {
            CrossPaneNeighbor neighbors = new CrossPaneNeighbor(
                CheckNeighborBlock(map, position + Vector3i.Forward),
                CheckNeighborBlock(map, position + Vector3i.Back),
                CheckNeighborBlock(map, position + Vector3i.Left),
                CheckNeighborBlock(map, position + Vector3i.Right));

            // This means that the block is standing alone, and thus has the default cursor size
            if (neighbors.NeighborsCount == 0)
            {
                return Vector3.one;
            }

            Vector3 size = new Vector3(MathU.Max(neighbors.West * 0.5f + neighbors.East * 0.5f, ThicknessBlock), 1,
                                        MathU.Max(neighbors.North * 0.5f + neighbors.South * 0.5f, ThicknessBlock));

            return size;
        }

        public override Vector3 GetCursorSize(byte metaData, IMap map, Vector3i position)
        {
            // DefaultCursorSize comes from the base class and is added on top of the pane's own
            // extent.
            return GetSize(metaData, map, position) + DefaultCursorSize;
        }

        /// <summary>
        /// Returns 1 when the block at that position exists and is solid or has this block's Id,
        /// else 0; a null block never links. The 0/1 form is what the neighbor fields are summed
        /// and multiplied with above.
        /// </summary>
        public byte CheckNeighborBlock(IMap map, Vector3i position)
        {
            Block neighbor = map.GetBlock(position.X, position.Y, position.Z);
            return (byte)((neighbor != null && (neighbor.IsSolid || neighbor.Id == Id)) ? 1 : 0);
        }

        /// <summary>
        /// Starts from all six face bits (63) and 24 vertices, ignoring initResult, then clears
        /// faces that cannot show: two bits when the block below is not transparent, two when the
        /// block above is not, and three more for a lone neighbor or straight run along one axis.
        /// </summary>
        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
        {
            byte result = 0;

            // Start by setting up the faces we may or may not have
            result |= 1;
            result |= 2;
            result |= 4;
            result |= 8;
            result |= 16;
            result |= 32;

            vertexCount = 24;

            Vector3i neighborPos = worldPos + Vector3i.Down;
            BlockData neighborData = map.GetBlockData(neighborPos.X, neighborPos.Y, neighborPos.Z);

            CrossPaneNeighbor neighbors = new CrossPaneNeighbor(
                            CheckNeighborBlock(map, worldPos + Vector3i.Forward),
                            CheckNeighborBlock(map, worldPos + Vector3i.Back),
                            CheckNeighborBlock(map, worldPos + Vector3i.Left),
                            CheckNeighborBlock(map, worldPos + Vector3i.Right));

            // Handle the case where bottom face of the mesh is not visible (we have solid block under us)
            if (!neighborData.IsTransparent)
            {
                result &= 239;
                result &= 223;
            }

            // Handle the case where top face is not visible (we have a block over us)
            neighborPos = worldPos + Vector3i.Up;
            neighborData = map.GetBlockData(neighborPos.X, neighborPos.Y, neighborPos.Z);

            if (!neighborData.IsTransparent)
            {
                result &= 251;
                result &= 247;
            }

            // Example, assuming Vertices holds six entries: a lone West neighbor with transparent
            // blocks above and below clears 2, 8 and 32, leaving 21, so 24 − 12 = 12 vertices,
            // plus 4 for the middle pane, 16 in all.
            if ((neighbors.NeighborsCount == 1 && (neighbors.IsWest || neighbors.IsEast)) ||
                (neighbors.NeighborsCount == 2 && neighbors.IsWest && neighbors.IsEast))
            {
                result &= 253;
                result &= 247;
                result &= 223;

            }
            else if ((neighbors.NeighborsCount == 1 && (neighbors.IsNorth || neighbors.IsSouth)) ||
                     (neighbors.NeighborsCount == 2 && neighbors.IsNorth && neighbors.IsSouth))
            {
                result &= 254;
                result &= 251;
                result &= 239;
            }

            // Every index below Vertices.Length whose bit is clear removes 4 vertices, so the
            // count follows the final mask.
            for (int i = 0; i < Vertices.Length; i++)
            {
                if ((result & (1 << i)) == 0)
                {
                    // Don't draw this face
                    vertexCount -= 4;
                }
            }

            // Add 4 vertices for the middle pane
            if (neighbors.NeighborsCount == 1)
            {
                vertexCount += 4;
            }

            return result;
        }

        /// <summary>
        /// Returns an empty Rect by default; derived panes can override it to pick a texture from
        /// the face and the neighbor set.
        /// </summary>
        public virtual Rect GetTexture(CubeFace face, CrossPaneNeighbor neighbor)
        {
            return new Rect();
        }

        #region To enemy hand

        /// <summary>
        /// Fixed placement for the item in an enemy's hand: scaled to 0.4 and turned 60 degrees
        /// about y.
        /// </summary>
        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(-0.45f, -0.7f, 0.5f); }
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(0, 60, 0); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return Vector3.one * 0.4f; }
        }

        #endregion
    }
}
