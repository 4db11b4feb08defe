/*
 * Ushort task category flags starting at 1, so no category is zero and each uses one bit.
 */
using System;

namespace Planet.Enums.Thread {
    [Flags]
    public enum TaskType : ushort {
        Default                = 1,
        ChunkData              = 1 << 1,
        Connection             = 1 << 2,
        BuildChunklet          = 1 << 3,
        RebuildMap             = 1 << 4,
        Dispose                = 1 << 5,
        Critical               = 1 << 6,
        AnotherThreadQueue     = 1 << 7,
        /// <summary>
        /// All is 1|2|4|8|16|32 = 63; it omits Critical (64) and AnotherThreadQueue (128).
        /// </summary>
        All                    = Default               |
                                 ChunkData             |
                                 Connection            |
                                 BuildChunklet         |
                                 RebuildMap            |
                                 Dispose,
        /// <summary>
        /// 64|32|4 = 100: Critical, Dispose and Connection, so Dispose and Connection appear in
        /// both sets.
        /// </summary>
        NotRemovableOnDisconnect = Critical            | 
                                   Dispose             |
                                   Connection
    }
}
