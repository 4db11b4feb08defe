/*
 * Models a thin, stackable snow layer whose height grows in eighths of a block with its metadata,
 * from 0 (one eighth) to 7 (almost a full cell). Placement reads the neighbouring layer to choose
 * the next height and checks the block underneath. GetSize, GetOffset, GetCollisionSize and
 * GetFace all derive geometry or a texture slice from the same metadata. Face culling compares
 * neighbour ids and heights so that only exposed faces add vertices, and a change reported from
 * above can break the block over the given position.
 */
using Planet.Enums;
using Planet.Service.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class SnowPlateBlock : Block
    {
        /// <summary>
        /// Height of one layer; metadata m gives a collision height of m × 0.125.
        /// </summary>
        private const float MinHeight = 0.125f;
        /// <summary>
        /// GetOffset lifts the drawn box by this amount and GetSize subtracts it, so the bottom
        /// sits 0.001 above the cell floor while the top stays at 0.125 × (m + 1).
        /// </summary>
        private const float BuildOffset = 0.001f;
        
        private Rect _texture;

        public SnowPlateBlock(byte id, Material.BlockMaterial material) : base(id, material)
        {
            IconLocalYScale = MinHeight;
            IsSolid = false;
        }

        public override void InitBuilder(Builder.IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateSnowPlateBuilder();
            // The shared vertex set is built from the smallest layer, GetSize(0).
            Vertices = Builder.BlockBuilder.Bounds2Vertices(GetSize(0));
        }

        public override Vector3 BaseBuildToolOffset
        {
            get { return Vector3.zero; }
        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Tools.Map.Vector3i position)
        {
            // Collision height leaves out the first layer: metadata 0 gives 0, metadata 4 gives
            // 0.5.
            return new Vector3(1, MinHeight * metaData, 1);
        }

        public override Vector3 GetSize(byte metaData)
        {
            // Example: metadata 2 gives 0.25 + 0.125 − 0.001 = 0.374; metadata 7 gives 0.999, the
            // full-height case that GetVisibleFaces, GetFace and CanBePlaced test for.
            return new Vector3(1, MinHeight * metaData + MinHeight - BuildOffset, 1);
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return Vector3.up * BuildOffset;
        }

        public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Tools.Map.Vector3i cursorPos)
        {
            var metadata = new BlockMetadata();
            
            // Looks at the cell beside the cursor in the placement direction; if it holds this
            // block, the new layer is one step taller, capped at 7 (neighbour 3 gives 4, neighbour
            // 7 stays 7), otherwise DataLo stays 0.
            var side = cursorPos + (Tools.Map.Vector3i)direction;
            var sideData = map.GetBlockData(side);
            if (sideData.Id == Id)
                metadata.DataLo = (byte)Mathf.Min(sideData.Metadata + 1, 7);

            return metadata;
        }

        public override bool IsPlacedRelativePlayer()
        {
            return false;
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Tools.Map.Vector3i hitPosition)
        {
            // Target cell is hitPosition moved one step toward the clicked side, and the support
            // checked is the block directly below it.
            var temp = hitPosition + (Tools.Map.Vector3i)side + Tools.Map.Vector3i.Down;
            var blockData = map.GetBlockData(temp);
            var block = map.GetBlock(blockData.Id);
            var otherMetadata = blockData.Metadata;
            // Rejects a missing or non-cube support, a transparent support unless it is a full
            // (metadata 7) layer of this same block, and the block with id 44; only after that
            // does the base check decide.
            if (block == null || !block.IsCube || (block.IsTransparent && (block.Id != Id || otherMetadata != 7)) || block.Id == 44)
                return false;
            return base.CanBePlaced(map, side, hitPosition);
        }

        public override byte GetVisibleFaces(BlockData blockData, Tools.Map.Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
        {
            var result = initResult;
            
            var localPos = Chunk.ToLocalPosition(worldPos);
            var chunkPos = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPos);

            vertexCount = 0;
            
            for (var i = 0; i < 6; i++)
            {
                // Bit i of the mask stands for direction i; bits already set in initResult count
                // as decided and are skipped.
                var bit = (byte)(1 << i);
                
                if ((result & bit) == bit)
                    continue;
                
                BlockData neighborBlockData;
                var temp = localPos + Tools.Map.Vector3i.Directions[i];
                // Neighbours inside this chunk are read from the chunk directly; anything past its
                // bounds goes through the map.
                if (temp.X >= 0 && temp.X < Chunk.CHUNK_SIZE && temp.Y >= 0 && temp.Y < Chunk.SIZE_Y &&
                    temp.Z >= 0 && temp.Z < Chunk.CHUNK_SIZE)
                {
                    neighborBlockData = chunk.GetBlockData(temp.X, temp.Y, temp.Z);
                }
                else
                {
                    var otherWorldPos = worldPos + Tools.Map.Vector3i.Directions[i];
                    neighborBlockData = map.GetBlockData(otherWorldPos.X, otherWorldPos.Y, otherWorldPos.Z);
                }
                
                // A stub neighbour leaves the face bit clear.
                if (neighborBlockData.Id == (byte)BlockIdEnum.Stub)
                    continue;
                
                // A face is drawn when the neighbour is air, a transparent-texture block of
                // another id, a lower layer of this same block, or for direction 4 whenever this
                // layer is below full height; each drawn face adds four vertices.
                if (neighborBlockData.Id == (int)BlockIdEnum.Air ||
                    (neighborBlockData.IsTransparentTexture && neighborBlockData.Id != blockData.Id) ||
                    (i == 4 && blockData.Metadata != 7) ||
                    (neighborBlockData.Id == Id && neighborBlockData.Metadata < blockData.Metadata))
                {
                    result |= bit;
                    vertexCount += 4;
                }
            }

            return result;
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }
        
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Top, bottom and full-height layers use the whole texture; sides are cropped
            // vertically to the layer height, for example by 0.124 at metadata 0.
            return face == CubeFace.Top || face == CubeFace.Bottom || metaData == 7 ? _texture : 
                Tools.EnhancedMath.Scale(_texture, 1, GetSize(metaData).y);
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Tools.Map.Vector3i position, Tools.Map.Vector3i direction)
        {
            // Only changes from the upward direction are handled: if no block is found at
            // position, the block one cell above position is broken.
            if (direction != Tools.Map.Vector3i.Up)
                return;
            
            var top = map.GetBlock(position.X, position.Y, position.Z);
            if (top == null)
                BreakBlock(map, blockProcessService, position + Tools.Map.Vector3i.Up);
        }
    }
}
