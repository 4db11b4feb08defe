namespace Planet.Model.Inventory
{
    using System;
    using Map.Item;

    /// <summary>
    /// Описывает модель инвентаря игрока.
    /// </summary>
    public abstract class InventoryPlayer : IInventoryPlayer
    {
        /// <summary>
        /// Максимальный размер Хотбара.
        /// </summary>
        public const int MaxHotBarSize = 9;
        
        private const int ArmorInventorySize = 4;
        private const int MaxStackSize = 64;
        
        /// <summary>
        /// Конструктор.
        /// </summary>
        protected InventoryPlayer()
        {
            ArmorInventory = new ItemStack[ArmorInventorySize];
            HotBar = new int[MaxHotBarSize];

            for (int i = 0; i < MaxHotBarSize; i++)
            {
                // Hotbar slot i points at main inventory index i by default.
                HotBar[i] = i;
            }
        }

        /// <summary>
        /// Делегат об изменении Инвентаря.
        /// </summary>
        public event Action<ItemStack, int> InventorySlotChanged;

        /// <summary>
        /// Максимальный размер Инвентаря.
        /// </summary>
        public abstract int MaxInventorySize { get; }

        /// <summary>
        /// Изменяется ли инвентарь.
        /// </summary>
        public abstract bool ChangeableInventory { get; }

        /// <summary>
        /// Индексатор.
        /// <param name="index"> Индекс. </param>
        /// <param name="value"> Значение. </param>   
        /// </summary>
        public ItemStack this[int index]
        {
            get
            {
                // Out-of-range reads return null instead of throwing.
                return index < MaxInventorySize && index >= 0 ? MainInventory[index] : null;
            }

            set
            {
                var mainInventory = MainInventory;
                // Only the upper bound is checked, so a negative index throws
                // IndexOutOfRangeException from the array.
                if (index >= MaxInventorySize)
                {
                    throw new ArgumentOutOfRangeException("index : " + index + " greater than maximum inventory size: " + MaxInventorySize);
                }
                
                mainInventory[index] = value;
            }
        }

        /// <summary>
        /// Броня.
        /// </summary>
        public ItemStack[] ArmorInventory { get; set; }

        /// <summary>
        /// Хотбар.
        /// </summary>
        public int[] HotBar { get; set; }

        /// <summary>
        /// Максимальное количество предмета в стопке.
        /// </summary>
        public int InventoryStackLimit
        {
            get
            {
                return MaxStackSize;
            }
        }

        /// <summary>
        /// Основной инвентарь.
        /// </summary>
        public ItemStack[] MainInventory { get; set; }

        /// <summary>
        /// Удалить весь инвентарь.
        /// </summary>
        public void ClearAll()
        {
            // Relies on MainInventory having at least MaxInventorySize entries.
            for (var i = 0; i < MaxInventorySize; i++)
            {
                MainInventory[i] = null;
            }

            for (var i = 0; i < ArmorInventorySize; i++)
            {
                ArmorInventory[i] = null;
            }

            for (var i = 0; i < HotBar.Length; i++)
            {
                // Resets the hotbar to the identity mapping, the same as the constructor sets.
                HotBar[i] = i;
            }
        }

        /// <summary>
        /// Уведомление об изменении слота инвентаря.
        /// </summary>
        public void NotifyInventorySlotChanged(ItemStack itemStack, int slot)
        {
            if (InventorySlotChanged != null)
            {
                InventorySlotChanged(itemStack, slot);
            }
        }

        /// <summary>
        /// Установить размер Хотбара.
        /// <param name="size"> Размер. </param>
        /// </summary>
        public void SetHotBarSize(int size)
        {
            var oldSize = HotBar;
            HotBar = new int[size];

            // Shrinking drops the trailing entries; growing leaves the new slots at 0, all
            // pointing at main slot 0.
            Array.Copy(oldSize, HotBar, Math.Min(size, oldSize.Length));
        }
    }
}
