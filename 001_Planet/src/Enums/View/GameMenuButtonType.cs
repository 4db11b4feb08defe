/*
 * Game menu button flags, one bit each, so several buttons combine in one value; all eight give
 * 255.
 */
using System;

namespace Planet.Enums.View {
    [Flags]
    public enum GameMenuButtonType { 
        Back        = 1 << 0,
        Map         = 1 << 1,
        PlayerList  = 1 << 2,
        Options     = 1 << 3,
        Quit        = 1 << 4,
        Respawn     = 1 << 5,
        RentChunk   = 1 << 6,
        ChunkList   = 1 << 7
    }
}
