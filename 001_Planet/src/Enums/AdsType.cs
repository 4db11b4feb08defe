/*
 * Ad kind bit flags; All ORs the three kinds into 7.
 */
using System;

namespace Planet.Enums {
    [Flags]
    public enum AdsType {
        None = 0,
        Banner = 1 << 0,
        Fullscreen = 1 << 1,
        Rewarded = 1 << 2,
        All = Banner | Fullscreen | Rewarded
    }
}
