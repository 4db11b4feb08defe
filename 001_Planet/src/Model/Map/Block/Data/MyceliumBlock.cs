/*
 * Describes mycelium, a full block with a mycelium top and sides over a dirt bottom, all read from
 * the atlas in RegisterTexture.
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
    /// Mycelium: its own top, dirt below and mycelium sides.
    /// </summary>
    public class MyceliumBlock : Block
    {
        private Rect _top;
        private Rect _side;
        private Rect _bottom;

        public MyceliumBlock(byte id) : base(id, BlockMaterial.Grass)
        {
            // Makes the block opaque for drawing, and LightOpacity 15 stops all light.
            IsTransparent = false;
            IsTransparentTexture = false;
            LightOpacity = 15;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // The top gets mycelium_top, the bottom gets dirt, and all four sides get
            // mycelium_side.
            return face == CubeFace.Top ? _top : face == CubeFace.Bottom ? _bottom : _side;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _top = atlasResources.GetBlockTextureRect("mycelium_top");
            _side = atlasResources.GetBlockTextureRect("mycelium_side");
            _bottom = atlasResources.GetBlockTextureRect("dirt");
        }
    }
}
