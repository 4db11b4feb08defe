using Planet.Enums;

namespace Planet.Model.Map.Block
{
    /// <summary>
    /// Block ids that items compare their own ids or a block's id with.
    /// </summary>
    public static class BlockEnum
    {
        /// <summary>
        /// Flowing water.
        /// </summary>
        public const byte Water = (byte)BlockIdEnum.DynamicWater;

        /// <summary>
        /// Still water.
        /// </summary>
        public const byte WaterStationary = (byte)BlockIdEnum.Water;

        public const byte Cobweb = 30;
    }
}
