/*
 * Contract for the player's inventory logic. Init loads hotbar ids and an optional inventory
 * array; callers then query counts, slots, armor and tool dig time, and update slots.
 * HotbarChanged reports hotbar changes as an int array.
 */
namespace Planet.Controller.Inventory
{
    using System;
    using System.Collections.Generic;
    using Model.Inventory;
    using Model.Map.Block;
    using Model.Map.Item;

    public interface IPlayerInventoryController
    {
        /// <summary>
        /// itemDamage defaults to 0 and checkMetadata to true, so GetItemCount(id) uses both
        /// defaults.
        /// </summary>
        int GetItemCount(short id, short itemDamage = 0, bool checkMetadata = true);
        float GetCurrentToolDigTime(Block block, float baseDigSpeed);

        void UpdateInventorySlot(ItemStack itemStack, int slot);
        /// <summary>
        /// inventory defaults to null, so Init can be called with only the hotbar list.
        /// </summary>
        void Init(List<int> hotbar, ItemStack[] inventory = null);
        bool IsArmorSlot(int slot);
        int FirstAvailableStackIndex(ItemStack itemStack);

        int CurrentHotBarSlot { get; }
        ItemStack CurrentItem { get; }
        IInventoryPlayer Inventory { get; }
        int TotalArmorValue { get; }
        int CurrentInventorySlot { get; }

        event Action<int[]> HotbarChanged;

        void SetCurrentInventorySlot(int value, bool hotbarClicked);
    }
}
