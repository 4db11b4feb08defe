namespace Planet.Model.Inventory
{
    using Map.Item;

    /// <summary>
    /// Класс-инвентарь выживания.
    /// </summary>
    public class InventorySurvival : InventoryPlayer, IInventorySurvival
    {
        /// <summary>
        /// 36 main slots, which includes the 9 hotbar positions.
        /// </summary>
        public const int MaxSurvivalInventorySize = 36;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public InventorySurvival()
        {
            MainInventory = new ItemStack[MaxSurvivalInventorySize];
        }

        /// <summary>
        /// Максимальный размер инвентаря.
        /// </summary>
        public override int MaxInventorySize 
        {
            get
            {
                return MaxSurvivalInventorySize;
            }
        }

        /// <summary>
        /// Изменяется ли инвентарь.
        /// </summary>
        public override bool ChangeableInventory
        {
            get
            {
                // Survival inventories can be changed by the player.
                return true;
            }
        }
    }
}
