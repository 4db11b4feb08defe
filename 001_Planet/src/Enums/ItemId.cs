namespace Planet.Enums
{
    /// <summary>
    /// Ids of the items the code names directly; blocks that are also items keep their block id.
    /// </summary>
    public static class ItemId
    {
        public const short WoodenPlank = 5;
        public const short Log = 17;
        public const short Workbench = 58;
        public const short WoodenLadder = 65;
        public const short Bow = 261;
        public const short Stick = 280;
    }
}
