/*
 * Container block with wood material whose top face uses the jukebox top texture and every other
 * face the music block texture. Both rects are filled by RegisterTexture, and direction and
 * metadata play no part.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class JukeBoxBlock : ContainerBlock
{
    private Rect _jukeboxSide;
    private Rect _jukeboxTop;

    public JukeBoxBlock(byte id) : base(id, BlockMaterial.Wood)
    {}

    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        return (face == CubeFace.Top) ? _jukeboxTop : _jukeboxSide;
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _jukeboxSide = atlasResources.GetBlockTextureRect("music_block");
        _jukeboxTop = atlasResources.GetBlockTextureRect("jukebox_top");
    }
}
}
