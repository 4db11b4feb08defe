namespace Planet.Model.Inventory
{
    using Map.Item;

    /// <summary>
    /// A mutable pairing of an index and a stack, where a null stack means the slot is empty.
    /// </summary>
    public class InventorySlot
    {
        /// <summary>
        /// Конструктор.
        /// <param name="index"> Индекс слота. </param>
        /// <param name="itemStack"> ItemStack. </param>
        /// </summary>
        public InventorySlot(int index, ItemStack itemStack)
        {
            Index = index;
            ItemStack = itemStack;
        }

        /// <summary>
        /// Конструктор.
        /// <param name="index"> Индекс слота. </param>
        /// </summary>
        public InventorySlot(int index) : this(index, null)
        {
        }

        /// <summary>
        /// Индекс слота.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// ItemStack.
        /// </summary>
        public ItemStack ItemStack { get; private set; }

        /// <summary>
        /// Очистка слота.
        /// </summary>
        public void Clear()
        {
            // Clears only the stack; Index keeps its value.
            ItemStack = null;
        }

        /// <summary>
        /// Вложить ItemStack.
        /// <param name="itemStack"> ItemStack. </param>
        /// </summary>
        public void SetItemStack(ItemStack itemStack)
        {
            ItemStack = itemStack;
        }

        /// <summary>
        /// Вложить индекс.
        /// <param name="index"> Индекс. </param>
        /// </summary>
        public void SetIndex(int index)
        {
            Index = index;
        }
    }
}
