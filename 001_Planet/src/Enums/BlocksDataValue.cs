/*
 * Constants for a block's data byte, recording facing, open state and part; bed, door, trapdoor,
 * fence gate and stairs keep direction in the low two bits with flag bits above, so values combine
 * by OR and split by AND.
 */
namespace Planet.Enums {
    public static class BlocksDataValue {
        #region Bed

        /// <summary>
        /// Direction uses values 0 to 3; BedEmpty (4) and BedHead (8) are separate bits, so a
        /// north-facing head part is 2 | 8 = 10.
        /// </summary>
        public const byte BedEast = 3;
        public const byte BedEmpty = 4;
        public const byte BedHead = 8;
        public const byte BedNorth = 2;
        public const byte BedSouth = 0;
        public const byte BedWest = 1;

        #endregion Bed

        #region Door

        /// <summary>
        /// Low two bits give facing, 4 is open, 8 is top: an open top half facing east is 2 | 4 | 8
        /// = 14.
        /// </summary>
        public const byte DoorFacingWest = 0;
        public const byte DoorFacingNorth = 1;
        public const byte DoorFacingEast = 2;
        public const byte DoorFacingSouth = 3;
        public const byte DoorOpen = 4;
        public const byte DoorTop = 8;

        #endregion Door

        #region Furnace

        /// <summary>
        /// Furnace and ladder facings use the same values, 2 to 5, for the same directions.
        /// </summary>
        public const byte FurnaceNorth = 2;
        public const byte FurnaceSouth = 3;
        public const byte FurnaceWest = 4;
        public const byte FurnaceEast = 5;

        #endregion Furnace

        #region Ladder

        public const byte LadderWest = 4;
        public const byte LadderSouth = 3;
        public const byte LadderNorth = 2;
        public const byte LadderEast = 5;

        #endregion Ladder

        #region Torch

        public const byte TorchOnEastSide = 1;
        public const byte TorchOnWestSide = 2;
        public const byte TorchOnSouthSide = 3;
        public const byte TorchOnNorthSide = 4;
        public const byte TorchOnFloor = 5;

        #endregion Torch

        #region Vines

        /// <summary>
        /// Vines use one bit per side, so several sides combine: north plus east is 1 | 8 = 9.
        /// </summary>
        public const byte VinesNorth = 1;
        public const byte VinesWest = 2;
        public const byte VinesSouth = 4;
        public const byte VinesEast = 8;
        public const byte VinesTop = 16;

        #endregion Vines

        #region WoodBlocks

        /// <summary>
        /// Orientation sits in bits 2 and 3, leaving bits 0 and 1 free; WoodWithOnlyBark is 4 | 8 =
        /// 12.
        /// </summary>
        public const byte WoodUpDown = 0;
        public const byte WoodEastWest = 4;
        public const byte WoodNorthSouth = 8;
        public const byte WoodWithOnlyBark = 12;

        #endregion WoodBlocks

        #region Trapdoor

        /// <summary>
        /// Same bit layout as doors, but the south and north values are swapped relative to doors.
        /// </summary>
        public const byte TrapDoorFacingWest = 0;
        public const byte TrapDoorFacingSouth = 1;
        public const byte TrapDoorFacingEast = 2;
        public const byte TrapDoorFacingNorth = 3;
        public const byte TrapDoorOpen = 4;
        public const byte TrapDoorTop = 8;

        #endregion Trapdoor

        #region Fence Gate

        public const byte FenceGateSouth = 0;
        public const byte FenceGateWest = 1;
        public const byte FenceGateNorth = 2;
        public const byte FenceGateEast = 3;
        public const byte FenceGateOpen = 4;

        #endregion Fence Gate

        #region Stairs

        public const byte StairsEast = 0;
        public const byte StairsWest = 1;
        public const byte StairsSouth = 2;
        public const byte StairsNorth = 3;
        public const byte StairsTop = 4;

        #endregion Stairs

        #region BrewingStand

        /// <summary>
        /// Bits 0 to 2 mark slot directions; bits 3 and 4 mark the part.
        /// </summary>
        public const byte BrewingStandSlotPointingEast = 0x1;
        public const byte BrewingStandSlotPointingSouthWest = 0x2;
        public const byte BrewingStandSlotPointingNorthWest = 0x4;
        public const byte BrewingStandBottomPart = 0x8;
        public const byte BrewingStandCentralPart = 0x10;
        public const byte BrewingStandSidePart = 0x18;
        /// <summary>
        /// Mask with 0x18 to get the part: 0x13 &amp; 0x18 = 0x10, the central part, leaving slot
        /// bits 0x3.
        /// </summary>
        public const byte BrewingStandPartMask = 0x18;

        #endregion

        #region Hay

        public const byte HayBaleVertical = 0x0;
        public const byte HayBaleEastWest = 0x1;
        public const byte HayBaleNorthSouth = 0x2;

        #endregion
    }
}
