/*
 * Describes a cobblestone wall with two variants, plain (metadata 0) and mossy (metadata 1). Its
 * drawn box is a half-width post centred in the cell, and its collision box is 1.5 cells high.
 * CheckNeighborBlock tells whether the wall joins the block on a given side. The mesh comes from
 * the factory's cobblestone wall builder.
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
    /// A cobblestone wall: a post joined to the walls, fences and solid blocks beside it;
    /// metadata 1 is mossy.
    /// </summary>
    public class CobbleStoneWallBlock : Block
    {
        private const float PostSize = 0.5f;

        private Rect _cobble;
        private Rect _mossy;

        public CobbleStoneWallBlock(byte id) : base(id, BlockMaterial.CobbleStoneWall)
        {
            IsCube = false;
            IsSolid = false;
            IsTransparentTexture = true;
        }

        public override int SubBlocksCount
        {
            get { return 2; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            return metadata == 0 || metadata == 1;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            // The builder is created first because Vertices is then read from it.
            BlockBuilder = blockBuilderFactory.CreateCobbleStoneWallBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// The wall joins another wall, a fence gate, or any block that is both solid and a cube;
        /// an empty cell (null) never joins. Example: worldPos (4,10,7) with direction (1,0,0)
        /// tests the block at (5,10,7).
        /// </summary>
        public bool CheckNeighborBlock(IMap map, Vector3i worldPos, Vector3i direction)
        {
            Vector3i position = worldPos + direction;
            Block neighbour = map.GetBlock(position.X, position.Y, position.Z);
            return neighbour != null && (neighbour is CobbleStoneWallBlock || neighbour is FenceGateBlock
                                         || neighbour.IsSolid && neighbour.IsCube);
        }

        public override Vector3 GetSize(byte metaData)
        {
            return new Vector3(PostSize, 1f, PostSize);
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // (1 - 0.5) / 2 = 0.25 on X and Z, so the 0.5-wide post spans 0.25..0.75 of the cell.
            return new Vector3((1f - PostSize) / 2f, 0, (1f - PostSize) / 2f);
        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            // The collision box reaches half a cell above the 1-high drawn post, but keeps the
            // post's width.
            return new Vector3(PostSize, 1.5f, PostSize);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Any metadata other than 1 gets the plain cobblestone texture, on every face.
            return metaData == 1 ? _mossy : _cobble;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _cobble = atlasResources.GetBlockTextureRect("cobblestone");
            _mossy = atlasResources.GetBlockTextureRect("cobblestone_mossy");
        }
    }
}
