/*
 * Describes sandstone in three kinds, plain, chiseled and smooth, with texture names built from a
 * prefix so that one class covers both plain and red sandstone. RegisterTexture loads a top rect,
 * a bottom rect and three side rects, and GetFace picks among them by face and metadata.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Sandstone (or red sandstone): top, side and bottom textures; metadata 0 plain, 1 chiseled,
    /// 2 smooth.
    /// </summary>
    public class SandStoneBlock : Block
    {
        private readonly string _prefix;
        private Rect _top;
        private Rect _bottom;
        private readonly Rect[] _sides = new Rect[3];

        public SandStoneBlock(byte id) : this(id, "sandstone")
        {
        }

        public SandStoneBlock(byte id, string texturePrefix) : base(id, BlockMaterial.Rock)
        {
            // The prefix goes before each suffix such as "_top", so "sandstone" yields
            // "sandstone_top".
            _prefix = texturePrefix;
        }

        public override int SubBlocksCount
        {
            get { return 3; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            return metadata >= 0 && metadata < 3;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            if (face == CubeFace.Top)
            {
                return _top;
            }

            if (face == CubeFace.Bottom)
            {
                // Only plain sandstone shows its own bottom; chiseled and smooth use the top
                // texture on the bottom as well.
                return metaData == 0 ? _bottom : _top;
            }

            // Sides are indexed by metadata, and out-of-range values fall back to plain. Metadata
            // 2 gives _smooth on the sides, while 5 gives _normal on the sides and the top texture
            // on the bottom.
            return _sides[metaData < 3 ? metaData : 0];
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _top = atlasResources.GetBlockTextureRect(_prefix + "_top");
            _bottom = atlasResources.GetBlockTextureRect(_prefix + "_bottom");
            _sides[0] = atlasResources.GetBlockTextureRect(_prefix + "_normal");
            _sides[1] = atlasResources.GetBlockTextureRect(_prefix + "_carved");
            _sides[2] = atlasResources.GetBlockTextureRect(_prefix + "_smooth");
        }
    }
}
