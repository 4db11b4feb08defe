/*
 * Defines the workbench block with separate top, side and front textures, and marks it as
 * openable.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WorkbenchBlock : Block
    {
        private Rect _textureTop;
        private Rect _textureSide;
        private Rect _textureFront;

        public WorkbenchBlock(byte id) : base(id, BlockMaterial.Wood)
        {
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _textureTop = atlasResources.GetBlockTextureRect("workbench_top");
            _textureSide = atlasResources.GetBlockTextureRect("workbench_side");
            _textureFront = atlasResources.GetBlockTextureRect("workbench_front");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // The face is first transformed by the placement direction, so the front texture
            // follows the block's orientation.
            face = TransformFace(face, dir);

            // After that transform, Left and Back show the front texture, Top and Bottom both show
            // the top texture, and the remaining faces show the side texture.
            return face == CubeFace.Left || face == CubeFace.Back ?
                _textureFront : (face == CubeFace.Top || face == CubeFace.Bottom ? _textureTop : _textureSide);
        }

        public override bool CanBeOpen
        {
            get
            {
                return true;
            }
        }
    }
}
