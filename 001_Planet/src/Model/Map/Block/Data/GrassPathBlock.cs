/*
 * Describes a ground-material block whose faces come from three atlas rects: one top texture, one
 * side texture for the four walls and the dirt texture underneath. RegisterTexture fills the
 * rects, and GetFace only reads them.
 */
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class GrassPathBlock : Block
{
    private Rect _grassTop;
    private Rect _grassSide;
    private Rect _grassBottom;

    public GrassPathBlock(byte id) : base(id, BlockMaterial.Ground)
    {}

    /// <summary>
    /// Direction and metadata are ignored. Until RegisterTexture runs, every face is a zero Rect.
    /// </summary>
    public override Rect GetFace(Enums.CubeFace face, Enums.CardinalDirections dir = Enums.CardinalDirections.North, byte metaData = 0)
    {
        switch (face)
        {
            case Enums.CubeFace.Top:
                return _grassTop;
            case Enums.CubeFace.Bottom:
                return _grassBottom;
            default:
                return _grassSide;
        }
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _grassBottom = atlasResources.GetBlockTextureRect("dirt");
        _grassSide = atlasResources.GetBlockTextureRect("grass_path");
        _grassTop = atlasResources.GetBlockTextureRect("grass_path_top");
    }
}
}
