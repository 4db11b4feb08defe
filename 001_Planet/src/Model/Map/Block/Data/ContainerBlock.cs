/*
 * Declares a plain container block with no overrides, plus a directional dispenser made of rock.
 * The dispenser loads three atlas rects and reuses the furnace side and top art. It picks one rect
 * per face after transforming the face by the block's direction.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class ContainerBlock : Block
    {
        public ContainerBlock(byte id, BlockMaterial material) : base(id, material) { }
    }

    public class ContainerBlockDispenser : DirectionalBlock
    {
        private Rect _textureFront;
        private Rect _textureTop;
        private Rect _textureSide;

        public ContainerBlockDispenser(byte id) : base(id, BlockMaterial.Rock) { }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _textureSide = atlasResources.GetBlockTextureRect("furnace_side");
            _textureTop = atlasResources.GetBlockTextureRect("furnace_top");
            _textureFront = atlasResources.GetBlockTextureRect("dispenser_front");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North,
            byte metaData = 0)
        {
            // Transforming the face first makes the texture choice depend on the block's facing.
            face = TransformFace(face, dir);
            // Any face that is neither front nor top, including the bottom, gets the side texture.
            return face == CubeFace.Front ? _textureFront : face == CubeFace.Top ? _textureTop : _textureSide;
        }
    }
}
