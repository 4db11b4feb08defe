using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;

namespace Planet.Controller.Inventory
{
	/// <summary>
	/// Creative inventory: the slots hold one stack of every item the palette offers, by category
	/// and then by id; the server only gives the saved hotbar.
	/// </summary>
	public class CreativeInventoryController : PlayerInventoryController
	{
		private readonly IItemSet _itemSet;

		public CreativeInventoryController(IInventoryCreative inventoryCreative, IItemSet itemSet)
		{
			Inventory = inventoryCreative;
			_itemSet = itemSet;
		}

		/// <summary>
		/// Refills the palette slots and takes the hotbar slot indices; the server's stacks are
		/// not used.
		/// </summary>
		public override void Init(List<int> hotbar, ItemStack[] inventory = null)
		{
			Inventory.ClearAll();
			FillPalette();

			if (hotbar == null)
			{
				return;
			}

			for (var i = 0; i < hotbar.Count && i < Inventory.HotBar.Length; i++)
			{
				Inventory.HotBar[i] = hotbar[i];
			}
		}

		/// <summary>
		/// Items with subtypes get one slot per valid metadata; items marked DontAddToPalette are
		/// left out. Items past the last slot are dropped.
		/// </summary>
		private void FillPalette()
		{
			var slot = 0;
			foreach (var ids in _itemSet.ItemsByCategories.Values)
			{
				for (var i = 0; i < ids.Count; i++)
				{
					var item = _itemSet[ids[i]];
					if (item == null || item.DontAddToPalette)
					{
						continue;
					}

					for (short metadata = 0; metadata < item.SubItemsCount; metadata++)
					{
						if (!item.IsValidMetadata(metadata))
						{
							continue;
						}

						if (slot >= Inventory.MaxInventorySize)
						{
							return;
						}

						Inventory.MainInventory[slot++] = new ItemStack(item, 1, metadata);
					}
				}
			}
		}
	}
}
