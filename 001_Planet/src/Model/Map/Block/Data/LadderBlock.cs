    /*
     * Defines a thin wall-mounted ladder whose placement direction is stored in metadata and
     * decoded by GetDirection into North, South, East or West. GetSize and the offset methods use
     * that direction to put a 0.125-thick slab against one side of the cell. GetFace draws front
     * and back from the base texture, the narrow sides from a strip of the same texture and no top
     * or bottom. Placement needs an opaque supporting block, and OnNeighborBlockChange breaks the
     * ladder once the cell in its stored direction holds no block.
     */
    using Planet.Enums;
    using Planet.Model.Atlas;
    using Planet.Model.Map.Block.Material;
    using Planet.Service.Map;
    using Planet.Tools;
    using Planet.Tools.Map;
    using UnityEngine;

    namespace Planet.Model.Map.Block.Data
    {
        public class LadderBlock : AsymmetricBlock
        {
            private Rect _sideTexture;

            public LadderBlock(byte id) : base(id, BlockMaterial.Ladder)
            {
                IsCube = false;
            }

            protected override Vector3 DefaultSize
            {
                // Bounding size used where no metadata is known: nearly full width, full height
                // and 0.125 deep.
                get { return new Vector3(0.998f, 1, 0.125f); }
            }

            public override Vector3 CorrectionPosition { get { return new Vector3(-0.5f, 0.5f, 0); } }
            public override Vector3 CorrectionRotate { get { return new Vector3(0, 0, 20); } }

            public override Vector3 BaseBuildToolOffset { get { return new Vector3(-0.2f, -0.5f); } }

            public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
            {
                return base.GetPreviewFace(CubeFace.Front, metaData);
            }

            public override Vector3 GetSize(byte metaData)
            {
                // East/West ladders are thin along x, and North/South ladders are thin along z.
                switch (GetDirection(metaData))
                {
                    case CardinalDirections.East:
                    case CardinalDirections.West:
                        return new Vector3(0.125f, 1, 1);

                    case CardinalDirections.North:
                    case CardinalDirections.South:
                        return new Vector3(1, 1, 0.125f);

                    default:
                        return new Vector3(1, 1, 0.125f);
                }
            }

            public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
            {
                // Hits on the top or bottom side are refused.
                bool sideAllowed = side != CardinalDirections.Bottom && side != CardinalDirections.Top;

                var block = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
                // The hit block must exist, be opaque, not use leaves material and not have id 60
                // or 44. The base class check still applies after these.
                bool standSolidBlock = block != null &&
                                         !(block.IsTransparent ||
                                           ReferenceEquals(block.Material, BlockMaterial.Leaves) ||
                                           block.Id == 60 ||
                                           block.Id == 44);
                return sideAllowed && standSolidBlock && base.CanBePlaced(map, side, hitPosition);
            }

            public override CardinalDirections GetDirection(int direction,
                Vector3i position)
            {
                return GetDirection(direction);
            }

            public override CardinalDirections GetDirection(int direction)
            {
                // Metadata 2–5 maps to North, South, East and West. Any other value, including the
                // 0 that GetMetadata leaves for other directions, reads as North.
                switch (direction)
                {
                    case 2:
                        return CardinalDirections.North;

                    case 3:
                        return CardinalDirections.South;

                    case 4:
                        return CardinalDirections.East;

                    case 5:
                        return CardinalDirections.West;

                    default:
                        return CardinalDirections.North;
                }
            }

            public override Vector3 GetCollisionOffset(byte metaData)
            {
                return GetCursorOffset(metaData);
            }

            /// <summary>
            /// Only East and North shift by 0.875, which puts the 0.125-thick box flush with the
            /// far x or z edge of the cell (0.875 + 0.125 = 1). West and South stay at the origin.
            /// </summary>
            public override Vector3 GetCursorOffset(byte metaData)
            {
                switch (GetDirection(metaData))
                {
                    case CardinalDirections.East: return new Vector3(0.875f, 0, 0);
                    case CardinalDirections.West: return new Vector3(0, 0, 0);
                    case CardinalDirections.South: return new Vector3(0, 0, 0);
                    case CardinalDirections.North: return new Vector3(0, 0, 0.875f);
                    default:
                        return base.GetCursorOffset(metaData);
                }
            }


            public override Vector3 GetOffset(byte metaData)
            {
                switch (GetDirection(metaData))
                {
                    case CardinalDirections.East: return new Vector3(0.874f, 0, 0.999f);
                    case CardinalDirections.West: return new Vector3(0.126f, 0, BuildOffset);
                    case CardinalDirections.South: return new Vector3(0.999f, 0, 0.126f);
                    case CardinalDirections.North: return new Vector3(BuildOffset, 0, 0.874f);
                    default:
                        return base.GetOffset(metaData);
                }
            }

            public override bool IsPlacedRelativePlayer()
            {
                return false;
            }

            public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
            {
                // Top and bottom get an empty rect. Left/Right use the strip from RegisterTexture,
                // and the remaining faces reuse the base front texture.
                if (face == CubeFace.Top || face == CubeFace.Bottom)
                    return new Rect(0, 0, 0, 0);

                if (face == CubeFace.Left || face == CubeFace.Right)
                    return _sideTexture;
                return base.GetFace(CubeFace.Front, dir, metaData);
            }

            public override void RegisterTexture(IAtlasResources atlasResources)
            {
                // Base registration runs first; then the side strip is taken from the same
                // TextureName, scaled by 0.125 and 1.
                base.RegisterTexture(atlasResources);

                _sideTexture = atlasResources.GetBlockTextureRect(TextureName).Scale(0.125f, 1);
            }

            public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map,
                out int vertexCount, byte initResult = 0)
            {
                // Bits 0x33 are set in the value handed to the base. Then bits 0x30 are cleared
                // from its result, and eight vertices are added to the count the base reported.
                var ret = (byte) (initResult | 0x33);
                ret = base.GetVisibleFaces(blockData, worldPos, map, out vertexCount, ret);
                ret &= 0xCF;
                vertexCount += 8;
                return ret;
            }

            public override Vector3i GetAlphaCoords(CubeFace face)
            {
                return Vector3i.Zero;
            }

            public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
            {
                // Each placement side is stored as the code that GetDirection reads as the
                // opposite direction. West becomes 4, read as East; East becomes 5 (West); North
                // becomes 3 (South); South becomes 2 (North). Other directions leave DataLo at 0.
                var metaDataLight = new BlockMetadata();
                switch (direction)
                {
                    case CardinalDirections.West: metaDataLight.DataLo = 0x4; break;
                    case CardinalDirections.East: metaDataLight.DataLo = 0x5; break;
                    case CardinalDirections.North: metaDataLight.DataLo = 0x3; break;
                    case CardinalDirections.South: metaDataLight.DataLo = 0x2; break;
                }
                return metaDataLight;
            }

            public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position,
                Vector3i direction)
            {
                // Changes above or below are ignored.
                if (direction == Vector3i.Up || direction == Vector3i.Down) return;

                // The block at position plus direction is treated as the ladder. Its metadata
                // gives a direction, and the cell offset by that direction is checked. For
                // example, metadata 3 reads as South, so the ladder breaks if the cell offset by
                // South holds no block.
                position += direction;
                byte metaData = map.GetBlockData(position).Metadata;
                var neighbourPosition = position + (Vector3i)GetDirection(metaData);
                bool isEmpty = map.GetBlock(neighbourPosition.X, neighbourPosition.Y, neighbourPosition.Z) == null;

                if (isEmpty)
                    BreakBlock(map, blockProcessService, position);
            }
        }
    }
