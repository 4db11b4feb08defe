/*
 * Raw-material item with two variants, keyed by metadata 0 and 1, each holding a localization key,
 * a texture name and the resolved name and atlas rect. Names stay unset until UpdateLocalization
 * runs, and rects stay default until RegisterTexture runs. GetFace and GetName fall back to the
 * DefaultDyeMetadata entry for unknown metadata.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemCoal : ItemRawMaterial
	{
		public class CoalInfo
		{
			public CoalInfo(string localizationKey, string textureName)
			{
				LocalizationKey = localizationKey;
				TextureName = textureName;
			}

			public string LocalizationKey { get; private set; }
			public string Name { get; set; }
			public Rect Texture { get; set; }
			public string TextureName { get; private set; }
		}

		/// <summary>
		/// Public field left at its default 0, so unknown metadata resolves to the entry at key 0.
		/// </summary>
		public int DefaultDyeMetadata;
		public Dictionary<int, CoalInfo> ItemCoalInfos;

		public ItemCoal(short id) : base(id)
		{
			ItemCoalInfos = new Dictionary<int, CoalInfo>
			{
				{0, new CoalInfo(LangResources.Items.Coal, "coal")},
				{1, new CoalInfo(LangResources.Items.Charcoal, "missing")}
			};
		}

		public override Rect GetFace(short metadata = 0)
		{
			// Unknown keys fall back instead of throwing, e.g. GetFace(5) finds no key 5 and
			// returns the rect of entry 0.
			return ItemCoalInfos.ContainsKey(metadata) ? ItemCoalInfos[metadata].Texture : ItemCoalInfos[DefaultDyeMetadata].Texture;
		}

		public override string GetName(short metaData)
		{
			return ItemCoalInfos.ContainsKey(metaData) ? ItemCoalInfos[metaData].Name : ItemCoalInfos[DefaultDyeMetadata].Name;
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			foreach (CoalInfo info in ItemCoalInfos.Values)
			{
				// Resolves each variant's texture name to an atlas rect. GetFace returns
				// meaningful rects only after this has run.
				info.Texture = atlasResources.GetBlockTextureRect(info.TextureName);
			}
		}

		public override void UpdateLocalization()
		{
			foreach (CoalInfo info in ItemCoalInfos.Values)
			{
				// Rereads every variant's name under the "Items" section, so GetName reflects the
				// current language only after this call.
				info.Name = LangResources.Get(info.LocalizationKey, "Items");
			}
		}
	}
}
