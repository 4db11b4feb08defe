/*
 * Each value is the complement of one face bit, so ANDing clears that face: 63 & Top leaves 47.
 */
using System;

namespace Planet.Enums {
    [Flags]
    public enum CubeFaceXorMask {
        Front  = (int)~CubeFaceMask.Front,
        Back   = (int)~CubeFaceMask.Back,
        Right  = (int)~CubeFaceMask.Right,
        Left   = (int)~CubeFaceMask.Left,
        Top    = (int)~CubeFaceMask.Top,
        Bottom = (int)~CubeFaceMask.Bottom
    }
}
