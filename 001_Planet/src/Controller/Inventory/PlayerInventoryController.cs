/*
 * Base player inventory controller that maps hotbar slots to main inventory indices, counts items,
 * finds room for incoming stacks, writes slots and sums armor. The hotbar is an int array of
 * inventory indices. CurrentHotBarSlot picks one entry, CurrentInventorySlot turns it into an
 * index and CurrentItem reads that slot. SetCurrentInventorySlot edits the hotbar and passes the
 * whole array to the single HotbarChanged handler. Slot numbers from MaxInventorySize upward
 * address armor. Subclasses supply Init and may override the dig methods.
 */
using Planet.Model.Inventory;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using System;
using System.Collections.Generic;

namespace Planet.Controller.Inventory
{
	public abstract class PlayerInventoryController : IPlayerInventoryController
	{
		protected const float DefaultDigSpeed = 2.2f;

		/// <summary>
		/// Holds at most one handler, because the event's add accessor replaces it.
		/// </summary>
		Action<int[]> _hotbarChanged;

		public abstract void Init(List<int> hotbar, ItemStack[] inventory = null);

		protected PlayerInventoryController()
		{
		}

		public int GetItemCount(short id, short itemDamage = 0, bool checkMetadata = true)
		{
			int count = 0;

			for (var i = 0; i < Inventory.MaxInventorySize; i++)
			{
				ItemStack itemStack = Inventory.MainInventory[i];
				if (itemStack == null)
					continue;

				if (itemStack.Item != null && itemStack.Item.Id == id)
				{
					// Parsed as (damage matches and HasSubtypes) or no subtypes or checkMetadata
					// off. With stacks of id 5, damage 0 size 10 and damage 3 size 4, both with
					// subtypes, the count is 10, or 14 when checkMetadata is false.
					if (itemStack.ItemDamage == itemDamage && itemStack.HasSubtypes || (!itemStack.HasSubtypes || !checkMetadata))
					{
						count = count + itemStack.StackSize;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// Starts at 0 and changes only when a hotbar click picks an inventory index that is
		/// already in another hotbar entry.
		/// </summary>
		public int CurrentHotBarSlot { get; private set; }

		public ItemStack CurrentItem
		{
			get { return Inventory.MainInventory[CurrentInventorySlot]; }
		}

		/// <summary>
		/// value is an inventory index. With hotbar [3,7,9] and slot 0: 5 gives [5,7,9]; 9 gives
		/// [9,7,3] when not clicked, or moves the selection to slot 2 when clicked. If value is
		/// already at the selected slot, nothing changes and no event is raised.
		/// </summary>
		public void SetCurrentInventorySlot(int value, bool hotbarClicked)
		{
			var hotbarChanged = false;
			var index = -1;
			//Проверка на дубликат слота
			for (var i = 0; i < Inventory.HotBar.Length; i++)
			{
				if (Inventory.HotBar[i] == value)
				{
					index = i;
					break;
				}
			}

			//Слот не дублируется
			if (index == -1)
			{
				//Заменяем выбранный слот новым
				Inventory.HotBar[CurrentHotBarSlot] = value;
				hotbarChanged = true;
			}
			//Слот повторяется
			else if (CurrentHotBarSlot != index)
			{
				if (!hotbarClicked)
					//Переносим старые значения, если выбор был сделан не через панель предметов
					SwapHotBarItems(CurrentHotBarSlot, index, value);
				else
				{
					//Заменяем старые значения на новые, если выбор был сделан через панель предметов
					Inventory.HotBar[index] = value;
					CurrentHotBarSlot = index;
				}
				hotbarChanged = true;
			}

			if (hotbarChanged)
			{
				//Сохраняем изменения в хотбаре
				OnHotbarChanged(Inventory.HotBar);
			}
		}
		//Порядковый номер предмета во всем инвентаре
		public int CurrentInventorySlot
		{
			get
			{
				if (CurrentHotBarSlot < Inventory.HotBar.Length && CurrentHotBarSlot >= 0)
				{
					return Inventory.HotBar[CurrentHotBarSlot];
				}

				// Reached only if CurrentHotBarSlot lies outside the hotbar array.
				throw new ArgumentOutOfRangeException("CurrentHotBarSlot: " + CurrentHotBarSlot);
			}
		}

		void SwapHotBarItems(int currentHotBarSlot, int index, int value)
		{
			var curItem = Inventory.HotBar[currentHotBarSlot];
			Inventory.HotBar[currentHotBarSlot] = value;
			Inventory.HotBar[index] = curItem;
		}

		/// <summary>
		/// Возвращает индекс слота инвентаря, куда можно положить стак, или -1
		/// </summary>
		public int FirstAvailableStackIndex(ItemStack itemStack)
		{
			// A partly filled stack of the same item and damage is preferred; an empty slot is
			// used only when none exists, and -1 when both searches fail.
			var slotIndex = GetFirstAvailableStackIndex(itemStack);
			if (slotIndex == -1)
			{
				slotIndex = GetFirstEmptyStackIndex();
			}

			return slotIndex;
		}

		protected virtual float GetCurrentToolDigModifier(Block block)
		{
			return 1f;
		}

		public virtual float GetCurrentToolDigTime(Block block, float baseDigSpeed)
		{
			// The base ignores block and baseDigSpeed and always returns DefaultDigSpeed.
			return DefaultDigSpeed;
		}

		public IInventoryPlayer Inventory { get; protected set; }

		public bool IsArmorSlot(int slot)
		{
			return slot >= Inventory.MaxInventorySize;
		}

		public void UpdateInventorySlot(ItemStack itemStack, int slot)
		{
			// Armor slots follow the main ones: if MaxInventorySize were 36, slot 38 would write
			// ArmorInventory[2].
			if(slot >= Inventory.MaxInventorySize)
				Inventory.ArmorInventory[slot-Inventory.MaxInventorySize] = itemStack;
			else
				Inventory.MainInventory[slot] = itemStack;
			
			// The notification carries the combined slot number, not the armor array index.
			Inventory.NotifyInventorySlotChanged(itemStack, slot);
		}

		public int TotalArmorValue
		{
			get
			{
				int totalArmor = 0;
				for (int i = 0; i < Inventory.ArmorInventory.Length; i++)
				{
					// Empty slots and items that are not ItemArmor add nothing.
					if (Inventory.ArmorInventory[i] != null && Inventory.ArmorInventory[i].Item is ItemArmor)
					{
						totalArmor += ((ItemArmor) Inventory.ArmorInventory[i].Item).DamageReduceAmount;
					}
				}
				return totalArmor;
			}
		}

		public event Action<int[]> HotbarChanged
		{
			add 
			{
				// Subscribing discards any earlier handler, so only the newest subscriber is
				// called.
				_hotbarChanged = null;
				_hotbarChanged += value;
			}

			remove 
			{
				_hotbarChanged -= value;
			}
		}

		void OnHotbarChanged(int[] hotBar)
		{
			if (_hotbarChanged != null)
				_hotbarChanged(hotBar);
		}

		int GetFirstAvailableStackIndex(ItemStack itemStack)
		{
			// Scans the whole MainInventory array, while the empty-slot search covers only the
			// first MaxInventorySize slots.
			for (var i = 0; i < Inventory.MainInventory.Length; i++)
			{
				var slotItemStack = Inventory.MainInventory[i];
				//Проверяем, что слот инвентаря не пустой,
				//Что можно стакнуть и что предмет совпадает с тем, который мы передали
				if (slotItemStack != null &&
				    slotItemStack.Item.Id == itemStack.Item.Id &&
				    slotItemStack.IsStackable &&
				    (slotItemStack.StackSize < slotItemStack.MaxStackSize)
				    && slotItemStack.ItemDamage == itemStack.ItemDamage)
				{
					return i;
				}
			}

			return -1;
		}

		int GetFirstEmptyStackIndex()
		{
			for (var i = 0; i < Inventory.MaxInventorySize; i++)
			{
				var slotItemStack = Inventory.MainInventory[i];

				if (slotItemStack == null)
				{
					return i;
				}
			}

			return -1;
		}
	}
}
