/*
 * Describes a pumpkin-style block that faces the way it was placed, with top, side and front
 * textures. The face texture name is a constructor argument, so this class also serves other face
 * variants. The one-argument constructor uses pumpkin_face_off.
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
    /// A pumpkin or jack o'lantern: its face turns toward the player who put it.
    /// </summary>
    public class PumpkinBlock : DirectionalBlock
    {
        private readonly string _faceTexture;
        private Rect _top;
        private Rect _side;
        private Rect _face;

        public PumpkinBlock(byte id) : this(id, "pumpkin_face_off")
        {
        }

        public PumpkinBlock(byte id, string faceTexture) : base(id, BlockMaterial.Pumpkin)
        {
            _faceTexture = faceTexture;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // The top and bottom both use pumpkin_top.
            if (face == CubeFace.Top || face == CubeFace.Bottom)
            {
                return _top;
            }

            return face == CubeFace.Front ? _face : _side;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _top = atlasResources.GetBlockTextureRect("pumpkin_top");
            _side = atlasResources.GetBlockTextureRect("pumpkin_side");
            // The face rect comes from whichever texture name the constructor received.
            _face = atlasResources.GetBlockTextureRect(_faceTexture);
        }
    }
}
