/*
 * Cooked fish item with only two variants. The base constructor builds the four raw entries, and
 * this constructor then replaces that map, which drops SubItemsCount to 2 and IsValidMetadata to
 * values below 2.
 */
using System.Collections.Generic;
using Planet.Enums;

namespace Planet.Model.Map.Item.Data
{
	public class ItemCookedFish : ItemFish
	{
		public ItemCookedFish(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat = false) : base(id, healAmount, saturationModifier, isWolfFavoriteMeat)
		{
			// The map is replaced before any texture or localization pass, so those passes only
			// see these two entries.
			ItemFishInfos = new Dictionary<int, FishInfo>
			{
				{0, new FishInfo(LangResources.Items.CookedFish, "cooked_fish")},
				{1, new FishInfo(LangResources.Items.CookedSalmon, "cooked_salmon")}
			};
		}
	}
}
