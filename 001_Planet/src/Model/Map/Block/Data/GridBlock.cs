/*
 * Base for non-cube, transparent blocks drawn from one rect that callers store with SetFace. The
 * preview ignores the cube face and calls the int overload GetFace(0), which subclasses can
 * override per metadata.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
public abstract class GridBlock : Block
{
    private Rect _face;

    protected GridBlock(byte id, BlockMaterial material) : base(id, material)
    {
        IsCube = false;
        IsTransparent = true;
    }

    public override Rect GetPreviewFace(Enums.CubeFace face, byte metaData = 0)
    {
        return GetFace(0);
    }

    public override Enums.CardinalDirections GetDirection(int direction)
    {
        return CardinalDirections.North;
    }

    public void SetFace(Rect face)
    {
        _face = face;
    }

    public virtual Rect GetFace(int metaData)
    {
        return _face;
    }
}
}
