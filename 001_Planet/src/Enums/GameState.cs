/*
 * Byte flags for game stages; All ORs five bits to 31, so one value can mark several stages.
 */
using System;

namespace Planet.Enums {
    [Flags]
    public enum GameState : byte {
        Init = 1 << 0,
        Connect = 1 << 1,
        Account = 1 << 2,
        MainMenu = 1 << 3,
        OnMap = 1 << 4,
        All = Init |
                Connect |
                Account |
                MainMenu |
                OnMap
    }
}
