/*
 * A cube block facing one of four horizontal directions, kept as a code from 2 to 5 in its
 * metadata. GetMetadata writes that code when the block is placed, GetDirection reads it back, and
 * TransformFace maps each local side face to the face it points to under that direction.
 * GetVisibleFaces uses the mapping to test the right neighbor for each face and builds a face
 * bitmask with a matching vertex count.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;

namespace Planet.Model.Map.Block.Data
{
    public class DirectionalBlock : Block
    {
        #region Rotation Matrices
        /// <summary>
        /// Indexed first by (int)localFace, then by (int)dir; only side faces with a direction
        /// other than None reach it, since TransformFace returns Top, Bottom and None cases
        /// unchanged.
        /// </summary>
        private static readonly CubeFace[][] ConvertRotation = new[]
        {
            new[] {CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left, CubeFace.Top, CubeFace.Bottom},
            new[] {CubeFace.Back, CubeFace.Front, CubeFace.Left, CubeFace.Right, CubeFace.Bottom, CubeFace.Top},
            new[] {CubeFace.Right, CubeFace.Left, CubeFace.Back, CubeFace.Front, CubeFace.Right, CubeFace.Right},
            new[] {CubeFace.Left, CubeFace.Right, CubeFace.Front, CubeFace.Back, CubeFace.Left, CubeFace.Left}
        };
        #endregion

        /// <summary>
        /// Codes stored in metadata DataLo; GetDirection reads any other value as North.
        /// </summary>
        protected const int North = 2, South = 3, West = 4, East = 5;
        public const CardinalDirections DefaultDirection = CardinalDirections.North;

        public DirectionalBlock(byte id, BlockMaterial material)
            : base(id, material)
        {
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateDirectionalBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// Any unknown code, including metadata not written by GetMetadata, falls back to North,
        /// the same as DefaultDirection.
        /// </summary>
        public override CardinalDirections GetDirection(int direction)
        {
            switch (direction)
            {
                case North:
                    return CardinalDirections.North;
                case South:
                    return CardinalDirections.South;
                case West:
                    return CardinalDirections.West;
                case East:
                    return CardinalDirections.East;
                default:
                    return CardinalDirections.North;
            }
        }

        public override CubeFace TransformFace(CubeFace localFace, CardinalDirections dir)
        {
            return localFace == CubeFace.Top || localFace == CubeFace.Bottom || dir == CardinalDirections.None ? localFace : ConvertRotation[(int)localFace][(int)dir];
        }

        /// <summary>
        /// When IsPlacedRelativePlayer holds, the direction is inverted first so the block faces
        /// the other way. Directions outside the four cases leave DataLo as the new metadata holds
        /// it; map and cursorPos are not read.
        /// </summary>
        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var metadata = new BlockMetadata();
            if (IsPlacedRelativePlayer())
                direction = direction.Inverse();
            switch (direction)
            {
                case CardinalDirections.West:
                    metadata.DataLo = West;
                    break;
                case CardinalDirections.East:
                    metadata.DataLo = East;
                    break;
                case CardinalDirections.North:
                    metadata.DataLo = North;
                    break;
                case CardinalDirections.South:
                    metadata.DataLo = South;
                    break;
            }
            return metadata;
        }

        /// <summary>
        /// Bits already set in initResult count as visible, 4 vertices each, with no neighbor
        /// check. Every other face is rotated by the block's direction and shown only if the
        /// neighbor on that side is air, or has a transparent texture and differs in Id or
        /// metadata, so two identical transparent blocks hide their shared face.
        /// </summary>
        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
        {
            byte retval = initResult;
            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            IChunk chunk = map.GetChunk(chunkPos);
            var cd = GetDirection((int)blockData.Metadata);
            vertexCount = 0;
            var cubeFaces = System.Enum.GetValues(typeof(CubeFace));
            for (int i = 0; i < cubeFaces.Length; i++)
            {
                var biteIndex = (byte)(1 << i);
                if ((retval & biteIndex) == biteIndex)
                    vertexCount += 4;
                else
                {
                    BlockData neighborData;
                    CubeFace face = TransformFace((CubeFace)cubeFaces.GetValue(i), cd);
                    Vector3i neighborPos = localPos + Vector3i.Directions[(int)face];

                    // Neighbors inside this chunk are read straight from it in local coordinates;
                    // anything past a chunk edge goes through the map with world coordinates.
                    if (neighborPos.X >= 0 && neighborPos.X < Chunk.CHUNK_SIZE &&
                        neighborPos.Y >= 0 && neighborPos.Y < Chunk.SIZE_Y &&
                        neighborPos.Z >= 0 && neighborPos.Z < Chunk.CHUNK_SIZE)
                        neighborData = chunk.GetBlockData(neighborPos.X, neighborPos.Y, neighborPos.Z);
                    else
                    {
                        neighborPos = worldPos + Vector3i.Directions[(int)face];
                        neighborData = map.GetBlockData(neighborPos.X, neighborPos.Y, neighborPos.Z);
                    }

                    // A stub neighbor sets bit 128 instead of the face bit and adds no vertices.
                    if (neighborData.Id == (byte)BlockIdEnum.Stub)
                        retval |= 128;
                    else if (neighborData.Id == (byte)BlockIdEnum.Air || (neighborData.IsTransparentTexture && (neighborData.Id != blockData.Id || neighborData.Metadata != blockData.Metadata)))
                    {
                        retval |= biteIndex;
                        vertexCount += 4;
                    }
                }
            }
            return retval;
        }
    }
}
