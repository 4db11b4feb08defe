/*
 * Describes a furnace that faces the way it was placed through DirectionalBlock, and that holds
 * contents and can be opened. The lit and unlit furnaces are separate instances, each built with
 * its own id and the isActive flag. That flag changes only the front texture.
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
    /// A furnace, facing the player who put it; the lit furnace is a block of its own. It opens
    /// its window when used.
    /// </summary>
    public class FurnaceBlock : DirectionalBlock
    {
        private readonly bool _isActive;
        private Rect _top;
        private Rect _side;
        private Rect _front;

        public FurnaceBlock(byte id, bool isActive) : base(id, BlockMaterial.Rock)
        {
            _isActive = isActive;
            BlockContainer = true;
        }

        public bool IsActive
        {
            get { return _isActive; }
        }

        public override bool CanBeOpen
        {
            get { return true; }
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            if (face == CubeFace.Top || face == CubeFace.Bottom)
            {
                // The top and bottom share the furnace_top texture.
                return _top;
            }

            return face == CubeFace.Front ? _front : _side;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _top = atlasResources.GetBlockTextureRect("furnace_top");
            _side = atlasResources.GetBlockTextureRect("furnace_side");
            // The front is the only face that differs between the lit and unlit furnace.
            _front = atlasResources.GetBlockTextureRect(_isActive ? "furnace_front_on" : "furnace_front_off");
        }
    }
}
