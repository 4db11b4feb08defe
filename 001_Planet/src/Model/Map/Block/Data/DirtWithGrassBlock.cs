/*
 * Ground block with a grass top and a dirt bottom, whose sides switch from grass to snowy grass
 * when metadata is 1. RegisterTexture must run before GetFace, which returns the cached rects.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class DirtWithGrassBlock : Block
    {
        #region Textures

        private Rect _snowSide;
        private Rect _grassSide;
        private Rect _grassTop;
        private Rect _grassBottom;

        #endregion

        public DirtWithGrassBlock(byte id)
            : base(id, BlockMaterial.Ground)
        {
    
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            switch (face)
            {
                case CubeFace.Top:
                    return _grassTop;
                case CubeFace.Bottom:
                    return _grassBottom;
                default:
                    // Any metadata other than 1 gives the plain grass side.
                    return metaData == 1 ? _snowSide : _grassSide;
            }
        }


        /// <summary>
        /// Accepts 0 and 1, and any negative value, since only the upper bound is checked.
        /// </summary>
        public override bool IsValidMetadata(short metadata)
        {
            return metadata <= 1;
        }
        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _snowSide = atlasResources.GetBlockTextureRect("snow_grass_side");
            _grassSide = atlasResources.GetBlockTextureRect("grass_side");
            _grassTop = atlasResources.GetBlockTextureRect("grass_top");
            _grassBottom = atlasResources.GetBlockTextureRect("dirt");
        }
    }
}
