/*
 * Leaf block with four variants chosen by the low two bits of metadata, each with its own atlas
 * texture and localized name. The names live in a static array shared by all instances and filled
 * by UpdateLocalization.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class LeavesBlock : LeavesBaseBlock
{
    private readonly Rect[] _textures = new Rect[4];

    private static readonly string[] LeavesTypes =
    {
        LangResources.Blocks.OakLeaves,
        LangResources.Blocks.SpruceLeaves,
        LangResources.Blocks.BirchLeaves,
        LangResources.Blocks.JungleLeaves
    };

    private static readonly string[] LeavesNames = new string[LeavesTypes.Length];

    public LeavesBlock(byte id) : base(id, BlockMaterial.Leaves)
    {
        LightOpacity = 1;
        IsSolid = false;
    }

    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        // Higher bits are masked off. For example, metadata 6 gives 6 & 3 = 2, the birch texture.
        var metadata = metaData & 0x3;
        return _textures.Length > metadata ? _textures[metadata] : _textures[0];
    }

    public override int SubBlocksCount
    {
        get { return LeavesTypes.Length; }
    }

    /// <summary>
    /// Values of 4 or more are rejected here, even though GetFace and GetName would mask them.
    /// </summary>
    public override bool IsValidMetadata(short metadata)
    {
        return metadata < SubBlocksCount;
    }

    public override string GetName(byte metaData = 0)
    {
        var metadata = metaData & 0x3;
        return LeavesTypes.Length > metadata ? LeavesNames[metadata] : LeavesNames[0];
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _textures[0] = atlasResources.GetBlockTextureRect("leaves");
        _textures[1] = atlasResources.GetBlockTextureRect("leaves_spruce");
        _textures[2] = atlasResources.GetBlockTextureRect("leaves_birch");
        _textures[3] = atlasResources.GetBlockTextureRect("leaves_jungle");
    }

    public override void UpdateLocalization()
    {
        // The loop runs over every type and writes the static array, so names refresh for all leaf
        // instances at once.
        for (var i = 0; i < LeavesTypes.Length; i++)
        {
            LeavesNames[i] = LangResources.Get(LeavesTypes[i], "Blocks");
        }
    }
}
}
