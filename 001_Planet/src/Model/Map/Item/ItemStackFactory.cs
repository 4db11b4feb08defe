/*
 * Turns an item id, count and damage into an ItemStack, taking the item from the item set. Ids the
 * set does not know get a new placeholder item each call, with a missing texture, the Unknown
 * category and hidden from the palette, so loading never yields a stack with a null item.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item.Data;
using Uniject.Interface;

namespace Planet.Model.Map.Item
{
	public class ItemStackFactory : IItemStackFactory, IReleasable
	{
		readonly IItemSet _itemSet;
		readonly IBlockSet _blockSet;

		public ItemStackFactory(IItemSet itemSet, IBlockSet blockSet)
		{
			_itemSet = itemSet;
			_blockSet = blockSet;
		}
			
		public ItemStack CreateItemStack(int itemId, byte stackSize = 1, int itemDamage = 0)
		{
			Item item = _itemSet[itemId];

			if(item == null)
			{
				// The placeholder is not stored in the item set, so each call for the same unknown
				// id creates a separate item.
				item = new UnknownItem((short)itemId)
					.SetDontAddToPalette(true)
					.SetItemCategory(ItemCategory.Unknown)
					.SetKeyName(LangResources.Items.Unknown)
					.SetTextureName("missing");

				// Registered and localized here because it does not pass through the item set,
				// where AddItem does this for its items.
				item.RegisterTexture(_blockSet.AtlasResources);
				item.UpdateLocalization();
			}

			return new ItemStack(item, stackSize, itemDamage);
		}

		public IList<IReleasable> Release()
		{
			List<IReleasable> list = new List<IReleasable>();
			list.Add(_itemSet);
			list.Add(_blockSet);
			return list;
		}
	}
}
