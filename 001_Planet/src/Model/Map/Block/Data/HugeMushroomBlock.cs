/*
 * Renders huge mushroom blocks whose metadata picks a pattern of cap, stem and pore textures for
 * each face. RegisterTexture picks the brown or red cap by comparing Id with the brown huge
 * mushroom id, so one class serves both colours, and GetName makes the same choice between two
 * localized strings. UpdateLocalization must run before GetName returns a usable name, and
 * RegisterTexture must run before GetFace returns anything but zero rects.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class HugeMushroomBlock : Block
{
    private Rect _textureHugeMushroomCap;
    private Rect _textureStemHugeMushroom;
    private Rect _textureHugeMushroomPores;

    private string _nameBrownHugeMushroom;
    private string _nameRedHugeMushroom;
    private string _nameStemHugeMushroom;
    private string _nameInsideHugeMushroom;

    public HugeMushroomBlock(byte id) : base(id, BlockMaterial.HugeMushroom)
    {}

    /// <summary>
    /// Values 1–9 form a 3×3 grid. Each always shows cap on Top, plus Left or Right by column (1,
    /// 4, 7 left; 3, 6, 9 right) and Back or Front by row (1–3 back; 7–9 front). So 5 has cap only
    /// on top, and all remaining faces show pores.
    /// </summary>
    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        switch (metaData)
        {
            case 0:
                return _textureHugeMushroomPores;

            case 1:
                return (face == CubeFace.Top || face == CubeFace.Left || face == CubeFace.Back)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 2:
                return (face == CubeFace.Top || face == CubeFace.Back)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 3:
                return (face == CubeFace.Top || face == CubeFace.Right || face == CubeFace.Back)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 4:
                return (face == CubeFace.Top || face == CubeFace.Left)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 5:
                return (face == CubeFace.Top) ? _textureHugeMushroomCap : _textureHugeMushroomPores;

            case 6:
                return (face == CubeFace.Top || face == CubeFace.Right)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 7:
                return (face == CubeFace.Top || face == CubeFace.Left || face == CubeFace.Front)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 8:
                return (face == CubeFace.Top || face == CubeFace.Front)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            case 9:
                return (face == CubeFace.Top || face == CubeFace.Right || face == CubeFace.Front)
                           ? _textureHugeMushroomCap
                           : _textureHugeMushroomPores;

            // Value 10 puts stem on the four sides and pores on top and bottom.
            case 10:
                return (face == CubeFace.Top || face == CubeFace.Bottom)
                           ? _textureHugeMushroomPores
                           : _textureStemHugeMushroom;

            // Value 14 covers every face with cap and 15 covers every face with stem. Values 0,
            // 11–13 and anything above 15 show pores everywhere.
            case 14:
                return _textureHugeMushroomCap;

            case 15:
                return _textureStemHugeMushroom;

            default:
                return _textureHugeMushroomPores;
        }
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        // Only the cap differs between the colours; the stem and pore textures are shared.
        _textureHugeMushroomCap = Id == (byte) BlockIdEnum.HugeBrownMushroom
                                      ? atlasResources.GetBlockTextureRect("mushroom_block_brown")
                                      : atlasResources.GetBlockTextureRect("mushroom_block_red");
        _textureStemHugeMushroom = atlasResources.GetBlockTextureRect("mushroom_block_stem");
        _textureHugeMushroomPores = atlasResources.GetBlockTextureRect("mushroom_block_inside");
    }

    public override int SubBlocksCount { get { return 12; } }

    /// <summary>
    /// The name depends only on Id; metaData is ignored, so every pattern shares its colour's name.
    /// </summary>
    public override string GetName(byte metaData = 0)
    {
        return Id == (byte) BlockIdEnum.HugeBrownMushroom
                   ? _nameBrownHugeMushroom : _nameRedHugeMushroom;
    }

    public override void UpdateLocalization()
    {
        _nameBrownHugeMushroom = LangResources.Get(LangResources.Blocks.HugeBrownMushroom, "Blocks");
        _nameRedHugeMushroom = LangResources.Get(LangResources.Blocks.HugeRedMushroom, "Blocks");
        _nameStemHugeMushroom = LangResources.Get(LangResources.Blocks.HugeMushroomStem, "Blocks");
        _nameInsideHugeMushroom = LangResources.Get(LangResources.Blocks.HugeMushroomCap, "Blocks");
    }
}
}
