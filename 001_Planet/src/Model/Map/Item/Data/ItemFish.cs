/*
 * Food item with four fish variants keyed 0 to 3, each holding a localization key, a texture name
 * and the resolved name and rect. Unknown metadata falls back to entry 3, which is also the only
 * variant reported as an ingredient. The rects and names are filled later by RegisterTexture and
 * UpdateLocalization.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemFish : ItemFood
	{
		/// <summary>
		/// Shared by the name and face fallbacks and by IsIngredient.
		/// </summary>
		public const int DefaultFishMetadata = 3;

		public class FishInfo
		{
			public FishInfo(string localizationKey, string textureName)
			{
				LocalizationKey = localizationKey;
				TextureName = textureName;
			}

			public string LocalizationKey { get; private set; }
			public string Name { get; set; }
			public Rect Texture { get; set; }
			public string TextureName { get; private set; }
		}

		public Dictionary<int, FishInfo> ItemFishInfos;


		public ItemFish(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat = false) : base(id, healAmount, saturationModifier, isWolfFavoriteMeat)
		{
			ItemFishInfos = new Dictionary<int, FishInfo>
			{
				{0, new FishInfo(LangResources.Items.RawFish, "fish")},
				{1, new FishInfo(LangResources.Items.RawSalmon, "salmon")},
				{2, new FishInfo(LangResources.Items.Clownfish, "clownfish")},
				{3, new FishInfo(LangResources.Items.Pufferfish, "pufferfish")}
			};
		}

		public override bool IsIngredient(int metadata)
		{
			// Only metadata 3 is an ingredient; 0, 1 and 2 return false.
			return metadata == DefaultFishMetadata;
		}

		public override int SubItemsCount
		{
			get { return ItemFishInfos.Count; }
		}

		public override Rect GetFace(short metadata = 0)
		{
			// Falls back instead of throwing, e.g. metadata 7 has no entry and returns entry 3's
			// rect.
			return ItemFishInfos.ContainsKey(metadata) ? ItemFishInfos[metadata].Texture : ItemFishInfos[DefaultFishMetadata].Texture;
		}

		public override string GetName(short metaData)
		{
			return ItemFishInfos.ContainsKey(metaData) ? ItemFishInfos[metaData].Name : ItemFishInfos[DefaultFishMetadata].Name;
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			foreach (FishInfo info in ItemFishInfos.Values)
			{
				// Resolves each variant's texture name to an atlas rect, which GetFace needs
				// before it can return meaningful values.
				info.Texture = atlasResources.GetBlockTextureRect(info.TextureName);
			}
		}

		public override void UpdateLocalization()
		{
			foreach (FishInfo info in ItemFishInfos.Values)
			{
				info.Name = LangResources.Get(info.LocalizationKey, "Items");
			}
		}

		public override bool IsValidMetadata(short metaData)
		{
			// Compares against the current map's entry count: below 4 here, below 2 in the cooked
			// subclass that replaces the map.
			return metaData < SubItemsCount;
		}
	}
}
