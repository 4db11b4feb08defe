/*
 * Friend list filter flags; ViewFilters is 1|4|8|16 = 29, leaving out Search (2).
 */
using System;

namespace Planet.Enums {
    [Flags]
    public enum FriendshipFilter {
        None = 0,
        Default = 1 << 0,
        Search = 1 << 1,
        Friends = 1 << 2,
        Pending = 1 << 3,
        Online = 1 << 4,
        ViewFilters = Default | Online | Pending | Friends
    }
}
