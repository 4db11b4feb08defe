/*
 * Dye item with sixteen variants keyed 0 to 15, each holding a localization key, a texture name
 * and the resolved name and rect. Only variants 4 and 15 count as valid metadata. Using variant 15
 * on a listed block id outside the spawn chunk hands the clicked cell to the block process
 * service, except for grass whose low four data bits are zero.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemDye : ItemRawMaterial
	{
		public class DyeInfo
		{
			public DyeInfo(string localizationKey, string textureName)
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
		/// Keys match the stack's ItemDamage, which Use and the lookups treat as the variant.
		/// </summary>
		public Dictionary<int, DyeInfo> ItemDyeInfos;

		/// <summary>
		/// Block ids that variant 15 may act on, compared against the clicked block's id.
		/// </summary>
		private static readonly HashSet<byte> FertilizableBlocks = new HashSet<byte>
		{
			59,
			142,
			141,
			207,
			105,
			104,
			6,
			2,
			175,
			83,
			127,
			31,
			39,
			40
		};

		public ItemDye(short id) : base(id)
		{
			ItemDyeInfos = new Dictionary<int, DyeInfo>
			{
				{0, new DyeInfo(LangResources.Items.InkSac, "missing")},
				{1, new DyeInfo(LangResources.Items.RoseRed, "missing")},
				{2, new DyeInfo(LangResources.Items.CactusGreen, "missing")},
				{3, new DyeInfo(LangResources.Items.CocoaBeans, "missing")},
				{4, new DyeInfo(LangResources.Items.LapisLazuli, "lapis_lazuli")},
				{5, new DyeInfo(LangResources.Items.PurpleDye, "missing")},
				{6, new DyeInfo(LangResources.Items.CyanDye, "missing")},
				{7, new DyeInfo(LangResources.Items.LightGrayDye, "missing")},
				{8, new DyeInfo(LangResources.Items.GrayDye, "missing")},
				{9, new DyeInfo(LangResources.Items.PinkDye, "missing")},
				{10, new DyeInfo(LangResources.Items.LimeDye, "missing")},
				{11, new DyeInfo(LangResources.Items.DandelionYellow, "missing")},
				{12, new DyeInfo(LangResources.Items.LightBlueDye, "missing")},
				{13, new DyeInfo(LangResources.Items.MagentaDye, "missing")},
				{14, new DyeInfo(LangResources.Items.OrangeDye, "missing")},
				{15, new DyeInfo(LangResources.Items.BoneMeal, "bone_meal")}
			};
		}

		public override Rect GetFace(short metadata = 0)
		{
			// Direct indexing without fallback: metadata outside 0 to 15 throws
			// KeyNotFoundException.
			return ItemDyeInfos[metadata].Texture;
		}

		public override string GetName(short metaData)
		{
			return ItemDyeInfos[metaData].Name;
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			foreach (DyeInfo info in ItemDyeInfos.Values)
			{
				info.Texture = atlasResources.GetBlockTextureRect(info.TextureName);
			}
		}

		public override int SubItemsCount
		{
			// Always 16 here, although IsValidMetadata accepts just two of them.
			get { return ItemDyeInfos.Count; }
		}

		public override void UpdateLocalization()
		{
			foreach (DyeInfo info in ItemDyeInfos.Values)
			{
				info.Name = LangResources.Get(info.LocalizationKey, "Items");
			}
		}

		public override bool IsValidMetadata(short metaData)
		{
			// Only metadata 4 and 15 pass; every other value, including the other map keys, is
			// rejected.
			return metaData == 4 || metaData == 15;
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
			IMap map,
			IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			BlockData blockData = map.GetBlockData(hitPosition);
			IChunk chunk = map.GetChunk(Chunk.ToChunkPosition(hitPosition));
			// Three conditions must all hold: damage 15, a listed block id, and a clicked chunk
			// that is not the spawn chunk.
			if (itemStack.ItemDamage == 15 && FertilizableBlocks.Contains(blockData.Id) && !chunk.IsSpawnChunk)
			{
				// Data & 0x0F keeps the low four bits. Grass with Data 0x30 gives 0 and returns
				// true without applying, while 0x31 gives 1 and proceeds.
				if (blockData.Id == (byte)BlockIdEnum.Grass && (blockData.Data & 0x0F) == 0)
				{
					return true;
				}
				SLogger.Log(SLogger.LogComponents.Blocks, string.Format("Using Bone Meal on block {0} ({1})", blockData.Id, blockData.Data & 0x0F));
				blocksProcessService.ApplyItemToBlock(hitPosition);
				return true;
			}

			// False when any of the three conditions fails and nothing was applied.
			return false;
		}
	}
}
