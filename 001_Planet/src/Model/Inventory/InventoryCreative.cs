namespace Planet.Model.Inventory
{
    using Map.Item;

    /// <summary>
    /// Класс-инвентарь креативного режима.
    /// </summary>
    public class InventoryCreative : InventoryPlayer, IInventoryCreative
    {
        private const int MaxCreativeInventorySize = 256;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public InventoryCreative()
        {
            // Replaces the MainInventory left unset by the base constructor; the size must match
            // MaxInventorySize.
            MainInventory = new ItemStack[MaxCreativeInventorySize];
        }

        /// <summary>
        /// Максимальный размер инвентаря.
        /// </summary>
        public override int MaxInventorySize 
        {
            get
            {
                return MaxCreativeInventorySize;
            }
        }

        /// <summary>
        /// Изменяется ли инвентарь.
        /// </summary>
        public override bool ChangeableInventory
        {
            get
            {
                // A creative inventory reports itself as unchangeable, while survival reports
                // true.
                return false;
            }
        }
    }
}
