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
    /// A fence post that joins the fences, gates and solid blocks beside it with rails. It is
    /// jumped over only at one and a half blocks.
    /// </summary>
    public class FenceBlock : Block
    {
        private const float PostSize = 0.25f;

        private Rect _texture;

        public FenceBlock(byte id) : this(id, BlockMaterial.Fence)
        {
        }

        protected FenceBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsCube = false;
            IsSolid = false;
            IsTransparentTexture = true;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateFenceBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// Whether the post at worldPos joins the cell in the given direction.
        /// </summary>
        public bool CheckNeighborBlock(IMap map, Vector3i worldPos, Vector3i direction)
        {
            Vector3i position = worldPos + direction;
            Block neighbour = map.GetBlock(position.X, position.Y, position.Z);
            return neighbour != null && (neighbour is FenceBlock || neighbour is FenceGateBlock
                                         || neighbour.IsSolid && neighbour.IsCube);
        }

        /// <summary>
        /// The texture of the rails.
        /// </summary>
        public Rect GetSideFace()
        {
            return _texture;
        }

        public override Vector3 GetSize(byte metaData)
        {
            return new Vector3(PostSize, 1f, PostSize);
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return new Vector3((1f - PostSize) / 2f, 0, (1f - PostSize) / 2f);
        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            return new Vector3(PostSize, 1.5f, PostSize);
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
