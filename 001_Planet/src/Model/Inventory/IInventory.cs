/*
 * Declares an int-indexed inventory of ItemStack slots with a maximum size, a per-stack limit and
 * a clear-all operation.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Inventory
{
	public interface IInventory
	{
		int MaxInventorySize { get; }

		ItemStack this[int index] { get; set; }

		int InventoryStackLimit { get; }

		void ClearAll ();
	}
}
