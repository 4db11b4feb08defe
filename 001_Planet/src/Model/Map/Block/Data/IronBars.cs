/*
 * Pane-style bars that derive three rects from one atlas texture: the full texture, a half copy
 * from Scale(0.5, 1) and a thin strip sized by ThicknessBlock. Front and Back show the full or
 * half texture depending on which neighbours the pane has. Every other face uses the strip.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public class IronBars : CrossPaneBlock
{
    private Rect _texture;
    private Rect _halfTexture;
    private Rect _slimTexture;

    public IronBars(byte id, BlockMaterial material) : base(id, material)
    {}

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
        _texture = atlasResources.GetBlockTextureRect(TextureName);
        _halfTexture = _texture.Scale(0.5f, 1);
        _slimTexture = _texture.Scale(ThicknessBlock, 1).Translate(14, 0);
    }

    public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
    {
        switch (face)
        {
            case CubeFace.Front:
            case CubeFace.Back:
                return _texture;
            default:
                return _slimTexture;
        }
    }

    /// <summary>
    /// The particle origin is the front preview face shifted by one random amount on both x and y,
    /// clamped into 0..MaxParticleFaceOffset.
    /// </summary>
    public override Vector2 GetCrashParticleFace(byte metaData = 0)
    {
        var offset = MathU.Clamp((float) Rnd.NextDouble()/10 - ParticleFaceAdjustFactor, 0,
                                 MaxParticleFaceOffset);
        var face = GetPreviewFace(CubeFace.Front, metaData);

        return new Vector2(face.x + offset, face.y + offset);
    }

    public override Rect GetTexture(CubeFace face, CrossPaneNeighbor neighbor)
    {
        if (face != CubeFace.Front && face != CubeFace.Back)
        {
            return _slimTexture;
        }

        // With no neighbours or all four, the whole texture is used; with exactly one, the half
        // texture is used.
        if (neighbor.NeighborsCount == 0 || neighbor.NeighborsCount == 4)
        {
            return _texture;
        }
        if (neighbor.NeighborsCount == 1)
        {
            return _halfTexture;
        }
        // A sum of 2 means both neighbours on that axis. A North–South run shows half on Front and
        // full on Back, and West–East does the reverse. Three neighbours always contain one such
        // pair, so they are settled here, and only two adjacent neighbours reach the corner check.
        if (face == CubeFace.Front && neighbor.North + neighbor.South == 2 ||
            face == CubeFace.Back && neighbor.West + neighbor.East == 2)
        {
            return _halfTexture;
        }
        if (face == CubeFace.Back && neighbor.North + neighbor.South == 2 ||
            face == CubeFace.Front && neighbor.West + neighbor.East == 2)
        {
            return _texture;
        }

        if (neighbor.North + neighbor.West == 2 ||
            neighbor.West + neighbor.South == 2 ||
            neighbor.South + neighbor.East == 2 ||
            neighbor.East + neighbor.North == 2)
        {
            return _halfTexture;
        }

        return _texture;
    }
}
}
