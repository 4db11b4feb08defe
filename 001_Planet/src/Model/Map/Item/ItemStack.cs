/*
 * Holds a count of one item type together with a damage value, which is wear for items with
 * durability and a variant value for items with subtypes. Counts and damage change only through
 * methods that clamp or wrap byte and short values, and the ItemChanged event tells listeners when
 * damage or count went down.
 */
using System;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item
{
	public class ItemStack
	{
		public ItemStack(Item item, byte stackSize = 1, int itemDamage = 0)
		{
			Item = item;
			StackSize = stackSize;
			// The int damage is cast to short, so values outside the short range are truncated.
			ItemDamage = (short) itemDamage;
		}

		public byte StackSize { get; private set; }
		public short ItemDamage { get; private set; }
		public Item Item { get; private set; }

		public byte MaxStackSize
		{
			get
			{
				return Item.MaxStackSize;
			}
		}

		/// <summary>
		/// A stack of more than one is allowed only for items with MaxStackSize above 1 that are
		/// not worn; a tool with durability 59 and damage 3 is not stackable.
		/// </summary>
		public bool IsStackable
		{
			get
			{
				return MaxStackSize > 1 && (!IsItemStackDamageable || !IsItemDamaged);
			}
		}

		/// <summary>
		/// Items with subtypes never count as damageable, because for them ItemDamage selects a
		/// variant, as ItemName shows by passing it to GetName.
		/// </summary>
		public bool IsItemStackDamageable
		{
			get
			{
				return Item.MaxDurability > 0 && !HasSubtypes;
			}
		}
			
		public bool HasSubtypes
		{
			get
			{
				return Item.HasSubtypes;
			}
		}

		public bool IsItemDamaged
		{
			get
			{
				return IsItemStackDamageable && ItemDamage > 0;
			}
		}

		public int ItemDamageForDisplay
		{
			get
			{
				return ItemDamage;
			}
		}

		public string ItemName
		{
			get
			{
				return Item.GetName(ItemDamage);
			}
		}

		public int MaxDurability
		{
			get
			{
				return Item.MaxDurability;
			}
		}

		/// <summary>
		/// True for an empty stack or for a damageable item worn out completely, e.g. MaxDurability
		/// 59 with ItemDamage 59.
		/// </summary>
		public bool NeedToRemove
        {
            get
			{
				return StackSize == 0 || (StackSize > 0 && MaxDurability - ItemDamage == 0 && IsItemStackDamageable);
			}
		}

		public float GetStrVsBlock(Block.Block block)
		{
			return Item.GetStrengthVsBlock(block);
		}


		/// <summary>
		/// This adds to ItemDamage and clamps it between 0 and MaxDurability. The event fires before
		/// the clamp, so listeners can see a negative value.
		/// </summary>
		void DecreaseItemDurability(short itemDamage)
		{
			ItemDamage += itemDamage;
			DoItemChanged();
			
			if(ItemDamage < 0)
				ItemDamage = 0;
			if(ItemDamage > MaxDurability)
				ItemDamage = (short) MaxDurability;
		}

		/// <summary>
		/// The new stack takes the same item and damage, and count is subtracted from this stack.
		/// </summary>
		public ItemStack SplitStack(byte count)
		{
			var newItem = new ItemStack(Item, count, ItemDamage);
			StackSize -= count;
			return newItem;
		}

		public ItemStack Clone()
		{
			return new ItemStack(Item, StackSize, ItemDamage);
		}

		/// <summary>
		/// Compares item and damage only; stack sizes may differ.
		/// </summary>
		public bool IsItemEqual(ItemStack itemStack)
		{
			return Item.Equals(itemStack.Item) 
				&& ItemDamage == itemStack.ItemDamage;
		}

		/// <summary>
		/// Damage to non-damageable items, including subtype items, is ignored.
		/// </summary>
		public void DamageItem(short damage)
		{
			if (IsItemStackDamageable)
			{
				DecreaseItemDurability(damage);
			}
		}

		public void DecreaseItemCount(byte count = 1)
		{
			// Byte subtraction wraps, so removing more than the stack holds gives a large value: 2
			// - 3 becomes 255, which is above MaxStackSize and is reset to 0.
			StackSize -= count;
			DoItemChanged();
			
			if(StackSize > MaxStackSize)
				StackSize = 0;
		}

		/// <summary>
		/// Adds at most up to MaxStackSize and returns the amount actually added: with 60 of a
		/// maximum 64, asking for 10 adds 4 and returns 4; the sum is compared as int, so it does
		/// not wrap.
		/// </summary>
		public byte IncreaseItemCount(byte count)
		{
			if (StackSize + count > MaxStackSize)
			{
				count = (byte) (MaxStackSize - StackSize);
			}

			StackSize += count;

			return count;
		}

		public void SetStackSize(byte count)
		{
			StackSize = count;
		}

		/// <summary>
		/// Raised only by DecreaseItemDurability and DecreaseItemCount; IncreaseItemCount and
		/// SetStackSize change the count without raising it.
		/// </summary>
		public event Action ItemChanged;

		void DoItemChanged()
		{
			if (ItemChanged != null)
				ItemChanged();
		}
			
		public bool UseItem(Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory,
			IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			// An empty stack cannot be used, and the item's Use is not called.
			if(StackSize <= 0)
				return false;
			return Item.Use(this, blockInHand, side, hitPosition, position, map, blockDataFactory, playerController, blocksProcessService, blockSet);
		}

		public bool CanHarvestBlock(Block.Block block)
		{
			return Item.CanHarvestBlock(block);
		}

		public override string ToString()
		{
			return string.Format("ItemStack: [id: {0}, count: {1}, metadata: {2}", Item.Id, StackSize, ItemDamage);
		}
	}
}
