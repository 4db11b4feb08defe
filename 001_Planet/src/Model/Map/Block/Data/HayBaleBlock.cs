/*
 * Models an axis-oriented bale. Placement turns the chosen direction into a small metadata value,
 * and GetFace uses that value to pick which pair of opposite faces shows the end texture; the
 * other four faces show the side texture. Textures come from RegisterTexture, and geometry comes
 * from a dedicated builder fed with the default bounds.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class HayBaleBlock : Block
{
    private Rect _topTexture;
    private Rect _sideTexture;

    public HayBaleBlock(byte id) : base(id, BlockMaterial.Grass)
    {}

    public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
    {
        BlockBuilder = blockBuilderFactory.CreateHayBaleBlockBuilder();
        Vertices = Builder.BlockBuilder.Bounds2Vertices(DefaultSize);
    }

    /// <summary>
    /// Metadata 0 puts the end texture on Top/Bottom, 1 on Left/Right and 2 on Front/Back. Any
    /// other value breaks out of the switch, so every face gets the side texture.
    /// </summary>
    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        switch (face)
        {
            case CubeFace.Top:
            case CubeFace.Bottom:
                if (metaData == 0)
                    return _topTexture;
                break;
            case CubeFace.Right:
            case CubeFace.Left:
                if (metaData == 1)
                    return _topTexture;
                break;
            case CubeFace.Front:
            case CubeFace.Back:
                if (metaData == 2)
                    return _topTexture;
                break;
        }

        return _sideTexture;
    }

    public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
    {
        // Shifting right pairs neighbouring enum values: numeric directions 0–1 give 2, 2–3 give 1
        // and 4–5 give 0, which are the axis codes GetFace reads.
        return new BlockMetadata {DataLo = (byte) (2 - ((byte) direction >> 1))};
    }

    public override bool IsPlacedRelativePlayer()
    {
        return false;
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _topTexture = atlasResources.GetBlockTextureRect("hay_bale_top");
        _sideTexture = atlasResources.GetBlockTextureRect("hay_bale_side");
    }
}
}
