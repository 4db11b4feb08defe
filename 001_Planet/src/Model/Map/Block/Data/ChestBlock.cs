/*
 * Describes a chest as a wood block 14/16 of a cell on each side, centred in X and Z and resting
 * on the cell floor. The constructor marks it as a container, and CanBeOpen reports that it can be
 * opened. RegisterTexture loads the three rectangles that GetFace chooses from.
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
    /// A chest: a little smaller than its cell, facing the player who put it, and opening its
    /// window when used. Blocks are not built against it (see Block.CanBePlaced).
    /// </summary>
    public class ChestBlock : AsymmetricBlock
    {
        /// <summary>
        /// One size for every metadata, so GetSize and DefaultSize both return this box.
        /// </summary>
        private static readonly Vector3 Size = new Vector3(14f / 16f, 14f / 16f, 14f / 16f);
        private Rect _top;
        private Rect _side;
        private Rect _front;

        public ChestBlock(byte id) : base(id, BlockMaterial.Wood)
        {
            BlockContainer = true;
            IsTransparent = true;
            IsTransparentTexture = true;
        }

        protected override Vector3 DefaultSize
        {
            get { return Size; }
        }

        public override bool CanBeOpen
        {
            get { return true; }
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // An offset of 1/16 on X and Z centres the 14/16 box, since 1/16 + 14/16 + 1/16 = 1; Y
            // stays 0 so the chest sits on the cell floor.
            return new Vector3(1f / 16f, 0, 1f / 16f);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Top and bottom share one texture. Of the side faces, only Front gets the front
            // texture and the rest get the side texture; dir and metaData are ignored.
            if (face == CubeFace.Top || face == CubeFace.Bottom)
            {
                return _top;
            }

            return face == CubeFace.Front ? _front : _side;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _top = atlasResources.GetBlockTextureRect("chest_top");
            _side = atlasResources.GetBlockTextureRect("chest_side");
            _front = atlasResources.GetBlockTextureRect("chest_front");
        }
    }
}
