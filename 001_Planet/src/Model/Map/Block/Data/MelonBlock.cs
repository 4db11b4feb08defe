/*
 * Block with pumpkin material that shows the melon top texture on its Top face and the melon side
 * texture on the other five. Textures come from RegisterTexture, and direction and metadata are
 * ignored.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class MelonBlock : Block
{
    private Rect _melonSide;
    private Rect _melonTop;

    public MelonBlock(byte id) : base(id, BlockMaterial.Pumpkin)
    {}

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _melonSide = atlasResources.GetBlockTextureRect("melon_side");
        _melonTop = atlasResources.GetBlockTextureRect("melon_top");
    }

    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        return (face == CubeFace.Top) ? _melonTop : _melonSide;
    }
}
}
