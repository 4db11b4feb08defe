/*
 * Extends the inventory with main, armor and hot-bar arrays for a player. Hot-bar entries are ints
 * rather than ItemStacks. NotifyInventorySlotChanged takes the same ItemStack and int slot
 * arguments that the InventorySlotChanged event carries.
 */
using System;
using Planet.Model.Map.Item;

namespace Planet.Model.Inventory
{
	public interface IInventoryPlayer : IInventory
	{
		ItemStack[] MainInventory { get; set; }

		ItemStack[] ArmorInventory { get; set; }

		int[] HotBar { get; set; }

		void SetHotBarSize (int size);

		event Action<ItemStack, int> InventorySlotChanged;

		void NotifyInventorySlotChanged (ItemStack itemStack, int slot);

		bool ChangeableInventory { get; }
	}
}
