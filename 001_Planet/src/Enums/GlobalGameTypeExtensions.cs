/*
 * Splits a GlobalGameType into a game-mode string and an optional map type. Original and Islands
 * both map to GameType.Creative and differ only by MapType. Survival carries a null map type.
 */
using Planet.Tools;
using System;

namespace Planet.Enums
{
    public static class GlobalGameTypeExtensions
    {
        public static Couple<string, MapType?> ToGameTypeMapType(this GlobalGameType value)
        {
            switch(value)
            {
                case GlobalGameType.Original:
                    return new Couple<string, MapType?>(GameType.Creative, MapType.Original);
                case GlobalGameType.Islands:
                    return new Couple<string, MapType?>(GameType.Creative, MapType.Islands);
                case GlobalGameType.Survival:
                    return new Couple<string, MapType?>(GameType.Survival, null);
                default:
                    // Any other value, including an undefined integer cast to the enum, throws
                    // ArgumentOutOfRangeException naming the value parameter.
                    throw new ArgumentOutOfRangeException("value", value, null);
            }
        }
    }
}
