/*
 * Adds up the stack sizes of every main-inventory slot holding the given item id, for the tutorial
 * goals to compare with their targets.
 */
using Planet.Controller.Entity;
using Planet.Model.Map.Item;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// How many items of one id the player carries.
    /// </summary>
    internal static class InventoryCount
    {
        public static int Of(IPlayerController playerController, int itemId)
        {
            // A player without an inventory controller, inventory or slot array counts as carrying
            // nothing.
            if (playerController.InventoryController == null || playerController.InventoryController.Inventory == null)
            {
                return 0;
            }

            ItemStack[] slots = playerController.InventoryController.Inventory.MainInventory;
            if (slots == null)
            {
                return 0;
            }

            int count = 0;
            foreach (ItemStack slot in slots)
            {
                // Empty slots and slots without an item are skipped; two slots of the id holding
                // 64 and 10 give 74.
                if (slot != null && slot.Item != null && slot.Item.Id == itemId)
                {
                    count += slot.StackSize;
                }
            }

            return count;
        }
    }
}
