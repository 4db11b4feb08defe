/*
 * Log block that packs wood type and axis into metadata. The low two bits select one of four bark
 * textures and names, and bits 2–3 choose which pair of faces shows the ring texture. GetMetadata
 * builds that value from the placement direction and the current sub-block, and GetFace decodes
 * it. Names sit in a static array shared by all instances.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class LogBlock : Block
{
    private Rect _topTexture;
    private readonly Rect[] _sideTextures = new Rect[4];

    private static readonly string[] LogTypes =
    {
        LangResources.Blocks.WoodOak,
        LangResources.Blocks.WoodSpruce,
        LangResources.Blocks.WoodBirch,
        LangResources.Blocks.WoodJungle
    };

    private static readonly string[] LogNames = new string[LogTypes.Length];

    public LogBlock(byte id) : base(id, BlockMaterial.Wood)
    {}

    public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
    {
        BlockBuilder = blockBuilderFactory.CreateLogBlockBuilder();
        Vertices = Builder.BlockBuilder.Bounds2Vertices(DefaultSize);
    }

    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        // Axis bits 0 put rings on Top/Bottom, 0x4 on Left/Right and 0x8 on Front/Back; 0xC shows
        // bark on all six faces. For example, 0x6 has axis 0x4, so Left/Right show rings and the
        // other faces show birch bark (6 & 3 = 2).
        if ((metaData & 0xC) != 0xC)
        {
            switch (face)
            {
                case CubeFace.Top:
                case CubeFace.Bottom:
                    if ((metaData & 0xC) == 0x0)
                        return _topTexture;
                    break;

                case CubeFace.Left:
                case CubeFace.Right:
                    if ((metaData & 0x4) == 0x4)
                        return _topTexture;
                    break;

                case CubeFace.Front:
                case CubeFace.Back:
                    if ((metaData & 0x8) == 0x8)
                        return _topTexture;
                    break;
            }
        }
        else
        {
            // Clearing both axis bits leaves only the wood type for the lookup below.
            metaData ^= 0xC;
        }
        var metadata = metaData & 0x3;
        return _sideTextures.Length > metadata ? _sideTextures[metadata] : _sideTextures[0];
    }

    public override int SubBlocksCount
    {
        get { return LogTypes.Length; }
    }

    public override string GetName(byte metaData = 0)
    {
        var metadata = metaData & 0x3;
        return LogTypes.Length > metadata ? LogNames[metadata] : LogNames[0];
    }

    public override bool IsValidMetadata(short metadata)
    {
        // Only axis-0 values 0–3 pass, so the metadata of a rotated log, such as 4, fails this
        // check.
        return metadata < SubBlocksCount;
    }

    public override bool IsPlacedRelativePlayer()
    {
        return false;
    }

    public override BlockMetadata GetMetadata(
        CardinalDirections direction, IMap map, Vector3i cursorPos, byte currentSubBlock)
    {
        // Halving the direction value gives 0, 1 or 2 for values 0–5, so the axis bits become 8, 4
        // or 0. currentSubBlock is ORed into the low bits and must stay below 4 to leave the axis
        // bits untouched.
        return new BlockMetadata { DataLo = (byte)((2 - ((byte)direction >> 1 & 0x3)) << 2 | currentSubBlock) };
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _topTexture = atlasResources.GetBlockTextureRect("tree_top");
        _sideTextures[0] = atlasResources.GetBlockTextureRect("tree_side");
        _sideTextures[1] = atlasResources.GetBlockTextureRect("tree_spruce");
        _sideTextures[2] = atlasResources.GetBlockTextureRect("tree_birch");
        _sideTextures[3] = atlasResources.GetBlockTextureRect("tree_jungle");
    }

    public override void UpdateLocalization()
    {
        for (var i = 0; i < LogTypes.Length; i++)
        {
            LogNames[i] = LangResources.Get(LogTypes[i], "Blocks");
        }
    }
}
}
