/*
 * Two byte flags; both set gives 3, neither gives 0.
 */
using System;

namespace Planet.Enums {
    [Flags]
    public enum AttackMobsAllowedState : byte {
        HostileMobsAllowed = 1 << 0,
        PassiveMobsAllowed = 1 << 1
    }
}
