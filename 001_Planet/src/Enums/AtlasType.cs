/*
 * Byte-sized atlas flags; Transparent2Side takes the top bit 128 though declared out of order, so
 * all eight bits are used.
 */
using System;

namespace Planet.Enums {
    [Flags]
	public enum AtlasType : byte 
	{
		None                   = 0,
		Opaque                 = 1 << 0,

		Transparent            = 1 << 1,
		Translucent            = 1 << 2,
        Transparent2Side       = 1 << 7,

		Water                  = 1 << 3,
		DiagonalWater          = 1 << 4,

		Lava                   = 1 << 5,
		DiagonalLava           = 1 << 6
	}
}
