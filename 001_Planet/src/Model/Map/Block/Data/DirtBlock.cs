/*
 * Ground block with three variants picked by metadata: 0 plain dirt, 1 coarse dirt, 2 podzol;
 * GetFace and GetName treat any other value as plain dirt. RegisterTexture and UpdateLocalization
 * fill the cached rects and strings those methods return, so both must run first, or an empty Rect
 * and a null name come back.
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
    public class DirtBlock : Block
    {
        #region Textures

        private Rect _dirtTexture;
        private Rect _coarseTexture;
        private Rect _podzolTexture;

        private string _dirtString;
        private string _coarseString;
        private string _podzolString;
        private Rect _podzolSideTexture;

        #endregion

        public DirtBlock(byte id)
            : base(id, BlockMaterial.Ground)
        {
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            switch (metaData)
            {
                case 0:
                    return _dirtTexture;
                case 1:
                    return _coarseTexture;
                case 2:
                    // Only podzol varies per face: podzol top on the top, plain dirt underneath
                    // and the podzol side texture on the four sides.
                    return face == CubeFace.Top ? _podzolTexture : (face == CubeFace.Bottom ? _dirtTexture : _podzolSideTexture);
                default:
                    return _dirtTexture;
            }
        }

        public override int SubBlocksCount
        {
            get { return 3; }
        }

        /// <summary>
        /// Accepts any value below SubBlocksCount (3), which covers 0 to 2 and also negative
        /// shorts.
        /// </summary>
        public override bool IsValidMetadata(short metadata)
        {
            return metadata < SubBlocksCount;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _dirtTexture = atlasResources.GetBlockTextureRect("dirt");
            _coarseTexture = atlasResources.GetBlockTextureRect("coarse_dirt");
            _podzolTexture = atlasResources.GetBlockTextureRect("podzol_top");
            _podzolSideTexture = atlasResources.GetBlockTextureRect("podzol_side");
        }

        public override string GetName(byte metaData = 0)
        {
            switch (metaData)
            {
                case 0:
                    return _dirtString;
                case 1:
                    return _coarseString;
                case 2:
                    return _podzolString;
                default:
                    return _dirtString;
            }
        }
        /// <summary>
        /// Reloads all three names from LangResources under the "Blocks" section; GetName returns
        /// whatever was last loaded.
        /// </summary>
        public override void UpdateLocalization()
        {
            _dirtString = LangResources.Get(LangResources.Blocks.Dirt, "Blocks");
            _coarseString = LangResources.Get(LangResources.Blocks.CoarseDirt, "Blocks");
            _podzolString = LangResources.Get(LangResources.Blocks.Podzol, "Blocks");
        }
    }
}
