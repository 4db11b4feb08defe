using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;

namespace Planet.Controller.Inventory
{
	/// <summary>
	/// Survival inventory: its slots are filled from the server's list, and the dig time depends on
	/// the block's hardness and the tool in hand.
	/// </summary>
	public class SurvivalInventoryController : PlayerInventoryController
	{
		/// <summary>
		/// Shortest dig time, so a block without hardness still takes one dig period.
		/// </summary>
		private const float MinDigTime = 0.05f;

		public SurvivalInventoryController(IInventorySurvival inventorySurvival)
		{
			Inventory = inventorySurvival;
		}

		/// <summary>
		/// Empties the inventory, then takes the hotbar slot indices and the server's stacks: the
		/// first MaxInventorySize entries go to the main slots, the next ones to the armor slots.
		/// Every filled slot is announced through InventorySlotChanged.
		/// </summary>
		public override void Init(List<int> hotbar, ItemStack[] inventory = null)
		{
			Inventory.ClearAll();

			if (hotbar != null)
			{
				for (var i = 0; i < hotbar.Count && i < Inventory.HotBar.Length; i++)
				{
					Inventory.HotBar[i] = hotbar[i];
				}
			}

			if (inventory == null)
			{
				return;
			}

			for (var slot = 0; slot < inventory.Length; slot++)
			{
				if (slot >= Inventory.MaxInventorySize + Inventory.ArmorInventory.Length)
				{
					break;
				}

				if (inventory[slot] != null)
				{
					UpdateInventorySlot(inventory[slot], slot);
				}
			}
		}

		/// <summary>
		/// Seconds to break the block with the current item: hardness times 1.5 when the item can
		/// harvest it (or the block needs no tool) and times 5 otherwise, divided by the item's
		/// strength against the block and the player's dig speed.
		/// </summary>
		public override float GetCurrentToolDigTime(Block block, float baseDigSpeed)
		{
			if (block == null || !block.IsBlockBreakable)
			{
				return DefaultDigSpeed;
			}

			var item = CurrentItem;
			var canHarvest = !block.Material.RequiresTool || (item != null && item.CanHarvestBlock(block));
			var speed = GetCurrentToolDigModifier(block) * (baseDigSpeed > 0f ? baseDigSpeed : 1f);
			var time = block.BlockHardness * (canHarvest ? 1.5f : 5f) / speed;

			return time < MinDigTime ? MinDigTime : time;
		}

		/// <summary>
		/// The strength of the item in hand against the block; 1 with an empty hand.
		/// </summary>
		protected override float GetCurrentToolDigModifier(Block block)
		{
			var item = CurrentItem;
			if (item == null || item.Item == null)
			{
				return 1f;
			}

			var strength = item.GetStrVsBlock(block);
			return strength > 0f ? strength : 1f;
		}
	}
}
