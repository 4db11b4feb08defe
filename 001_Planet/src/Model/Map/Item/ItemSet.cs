/*
 * Builds a fixed table of every item the game knows, indexed by item id, and a per-category index
 * of those ids. The constructor runs Init, which first turns blocks from the block set into items
 * and then adds the factory-made tools, food, armour and other items. Only after Init has filled
 * the table does the constructor build the category lists, so they hold exactly the items present
 * at that point. Lookups by id or by name read the same array, and a change of language makes
 * every stored item refresh its localized text.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.Service.Localization;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Model.Map.Item
{
	public class ItemSet : IItemSet, IReleasable
	{
		/// <summary>
		/// Slot index equals item id, so valid ids run from 0 to 32766; empty slots stay null and
		/// are skipped by every loop in this class.
		/// </summary>
		readonly Item[] _items = new Item[32767];
		/// <summary>
		/// Maps each category to the ids of its items, in ascending id order because the
		/// constructor fills it by walking the array from index 0.
		/// </summary>
		readonly Dictionary<ItemCategory, List<int>> _itemsByCategories = new Dictionary<ItemCategory, List<int>>();
		readonly IBlockSet _blockSet;
		readonly IItemFactory _itemFactory;
		readonly ISetupProtocolSettings _setupProtocolSettings;

		public ItemSet(IItemFactory itemFactory, IBlockSet blockSet, ILocalizationService localizationService, ISetupProtocolSettings setupProtocolSettings)
		{
			_itemFactory = itemFactory;
			_blockSet = blockSet;
			_setupProtocolSettings = setupProtocolSettings;

			// Subscribed for the whole lifetime of the set, so later language changes reach every
			// item through UpdateLocalization.
			localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;

			Init();

			// Every enum value gets a list first, so the indexer below cannot throw on a category
			// that happens to have no items.
			foreach(ItemCategory category in Enum.GetValues(typeof(ItemCategory)))
				_itemsByCategories.Add(category, new List<int>());

			for(int i = 0; i < _items.Length; i++)
			{
				Item item = _items[i];
				if(item == null)
					continue;

				_itemsByCategories[item.ItemCategory].Add(item.Id);
			}
		}

		/// <summary>
		/// Ids outside the array return null without logging; an id inside the array but with no
		/// item logs the id and also returns null, so callers must handle null in both cases.
		/// </summary>
		public Item this[int id]
		{
			get
			{
				if(id >= 0 && id < _items.Length)
				{
					if(_items[id] == null)
					{
						SLogger.Log(SLogger.LogComponents.Blocks, "ItemSet [null ID: " + id + "]");
						return null;
					}
					return _items[id];
				}
				return null;
			}
		}

		/// <summary>
		/// Linear scan over all 32767 slots that returns the first item whose Name matches exactly;
		/// a miss logs a warning and returns null.
		/// </summary>
		public Item this[string name]
		{
			get
			{
				for (int i = 0; i < _items.Length; i++)
				{
					if (_items[i] != null && _items[i].Name == name)
					{
						return _items[i];
					}
				}
				SLogger.LogWarning("Unknown tool name: ", name);
				return null;
			}
		}

		/// <summary>
		/// Returns the backing array itself, so writes through it change this set directly.
		/// </summary>
		public Item[] Items
		{
			get { return _items; }
		}

		public Dictionary<ItemCategory, List<int>> ItemsByCategories
		{
			get { return _itemsByCategories; }
		}


		/// <summary>
		/// Hand-written entries come first so that the generic loop below finds their slots filled
		/// and does not replace them with plain ItemBlock items; for example slot 44 keeps its
		/// ItemSlab.
		/// </summary>
		void AddBlockSet()
		{
			_items[44] = new ItemSlab(44, 43, _blockSet).SetKeyName(_blockSet[44].GetName(0));
			_items[85] = new ItemFence(85, _blockSet).SetKeyName(_blockSet[85].GetName(0)).SetFuelTime(300);
			_items[188] = new ItemFence(188, _blockSet).SetKeyName(_blockSet[188].GetName(0)).SetFuelTime(300);
			_items[189] = new ItemFence(189, _blockSet).SetKeyName(_blockSet[189].GetName(0)).SetFuelTime(300);
			_items[190] = new ItemFence(190, _blockSet).SetKeyName(_blockSet[190].GetName(0)).SetFuelTime(300);
			_items[107] = new ItemFenceGate(107, _blockSet).SetKeyName(_blockSet[107].GetName(0)).SetFuelTime(300);
			_items[183] = new ItemFenceGate(183, _blockSet).SetKeyName(_blockSet[183].GetName(0)).SetFuelTime(300);
			_items[184] = new ItemFenceGate(184, _blockSet).SetKeyName(_blockSet[184].GetName(0)).SetFuelTime(300);
			_items[185] = new ItemFenceGate(185, _blockSet).SetKeyName(_blockSet[185].GetName(0)).SetFuelTime(300);
			_items[53] = new ItemStairs(53, _blockSet).SetKeyName(_blockSet[53].GetName(0)).SetFuelTime(300);
			_items[67] = new ItemStairs(67, _blockSet).SetKeyName(_blockSet[67].GetName(0));
			_items[108] = new ItemStairs(108, _blockSet).SetKeyName(_blockSet[108].GetName(0));
			_items[114] = new ItemStairs(114, _blockSet).SetKeyName(_blockSet[114].GetName(0));
			_items[109] = new ItemStairs(109, _blockSet).SetKeyName(_blockSet[109].GetName(0));
			_items[128] = new ItemStairs(128, _blockSet).SetKeyName(_blockSet[128].GetName(0));
			_items[134] = new ItemStairs(134, _blockSet).SetKeyName(_blockSet[134].GetName(0)).SetFuelTime(300);
			_items[135] = new ItemStairs(135, _blockSet).SetKeyName(_blockSet[135].GetName(0)).SetFuelTime(300);
			_items[136] = new ItemStairs(136, _blockSet).SetKeyName(_blockSet[136].GetName(0)).SetFuelTime(300);
			_items[180] = new ItemStairs(180, _blockSet).SetKeyName(_blockSet[180].GetName(0));
			_items[126] = new ItemSlab(126, 125, _blockSet).SetKeyName(_blockSet[126].GetName(0)).SetFuelTime(150);
			_items[111] = new ItemLilyPad(111, _blockSet).SetKeyName(_blockSet[111].GetName(0));
			_items[139] = new ItemCobbleStoneWall(139, _blockSet).SetKeyName(_blockSet[139].GetName(0));
			_items[182] = new ItemSlab(182, 181, _blockSet).SetKeyName(_blockSet[182].GetName(0));

			// Walks block indices 0 to BlocksCount - 1 but stores by block.Id; blocks that are
			// null, already have an item, or are marked DontAddToPalette get no item here.
			for (int i = 0; i < _blockSet.BlocksCount; i++)
			{
				Block.Block block = _blockSet[i];
				if(block == null || _items[block.Id] != null || block.DontAddToPalette)
					continue;

				// Fuel time is taken from the block, so a block that burns also burns as an item.
				_items[block.Id] = new ItemBlock(block.Id, _blockSet).SetKeyName(block.GetName(0)).SetFuelTime(block.FuelTime);
			}

			// Only items whose id has no block in the block set are touched here; they stay in the
			// palette only when their id is listed in ValidItemTypes.
			for (int i = 0; i < _items.Length; i++)
			{
				if (_blockSet[i] == null && _items[i] != null)
				{
					_items[i].SetDontAddToPalette(!_setupProtocolSettings.ValidItemTypes.Contains(i));
				}

			}
		}

		/// <summary>
		/// Null from the factory is ignored, and a second item with an id already in the table
		/// throws, so factory ids must not collide with block-derived ids or with each other.
		/// </summary>
		void AddItem(Item item)
		{
			if(item == null)
				return;

			if(_items[item.Id] != null)
				throw new InvalidOperationException("There is already such item id in the set. ID: " + item.Id);
			
			// Texture registration and localization happen before the item is stored, so any item
			// in the table is ready to draw and name.
			item.RegisterTexture(_blockSet.AtlasResources);
			item.UpdateLocalization();

			_items[item.Id] = item;

			// The check uses the item's BlockId, not its own id: an item tied to a block type
			// missing from ValidBlockTypes is hidden from the palette.
			if (!_setupProtocolSettings.ValidBlockTypes.Contains(item.BlockId))
			{
				_items[item.Id].SetDontAddToPalette(true);
			}
		}

		/// <summary>
		/// AddBlockSet must run before the AddItem calls, so the duplicate-id check in AddItem also
		/// guards against factory items reusing a block item's slot.
		/// </summary>
		void Init()
		{
			AddBlockSet();

			AddItem(_itemFactory.CreateShears());
			AddItem(_itemFactory.CreateBow());
			AddItem(_itemFactory.CreateArrow());
			AddItem(_itemFactory.CreateSnowball());

			AddItem(_itemFactory.CreateWoodSword());
			AddItem(_itemFactory.CreateWoodShovel());
			AddItem(_itemFactory.CreateWoodPickaxe());
			AddItem(_itemFactory.CreateWoodAxe());
			AddItem(_itemFactory.CreateWoodHoe());

			AddItem(_itemFactory.CreateStoneSword());
			AddItem(_itemFactory.CreateStoneShovel());
			AddItem(_itemFactory.CreateStonePickAxe());
			AddItem(_itemFactory.CreateStoneAxe());
			AddItem(_itemFactory.CreateStoneHoe());

			AddItem(_itemFactory.CreateIronSword());
			AddItem(_itemFactory.CreateIronShovel());
			AddItem(_itemFactory.CreateIronPickAxe());
			AddItem(_itemFactory.CreateIronAxe());
			AddItem(_itemFactory.CreateIronHoe());

			AddItem(_itemFactory.CreateGoldSword());
			AddItem(_itemFactory.CreateGoldShovel());
			AddItem(_itemFactory.CreateGoldPickAxe());
			AddItem(_itemFactory.CreateGoldAxe());
			AddItem(_itemFactory.CreateGoldHoe());

			AddItem(_itemFactory.CreateDiamondSword());
			AddItem(_itemFactory.CreateDiamondShovel());
			AddItem(_itemFactory.CreateDiamondPickAxe());
			AddItem(_itemFactory.CreateDiamondAxe());
			AddItem(_itemFactory.CreateDiamondHoe());

			AddItem(_itemFactory.CreateWoodDoorItem());
			AddItem(_itemFactory.CreateIronDoorItem());
			AddItem(_itemFactory.CreateSpruceDoorItem());
			AddItem(_itemFactory.CreateBirchDoorItem());
			AddItem(_itemFactory.CreateJungleDoorItem());

			AddItem(_itemFactory.CreateStick());
			AddItem(_itemFactory.CreateIronIngot());
			AddItem(_itemFactory.CreateGoldIngot());
			AddItem(_itemFactory.CreateDiamondIngot());
			AddItem(_itemFactory.CreateCoal());

			AddItem(_itemFactory.CreateRawBeef());
			AddItem(_itemFactory.CreateRawRabbit());
			AddItem(_itemFactory.CreateRabbitHide());
			AddItem(_itemFactory.CreateRawPorkchop());
			AddItem(_itemFactory.CreateRottenFlesh());

			AddItem(_itemFactory.CreateSteak());

			AddItem(_itemFactory.CreateApple());
			AddItem(_itemFactory.CreateGoldenApple());
			AddItem(_itemFactory.CreateMushroomStew());
			AddItem(_itemFactory.CreateRabbitStew());
			AddItem(_itemFactory.CreateSugar());
			AddItem(_itemFactory.CreatePumpkinPie());
			AddItem(_itemFactory.CreateCookedPorkchop());
			AddItem(_itemFactory.CreateEgg());
			AddItem(_itemFactory.CreateSugarCane());
			AddItem(_itemFactory.CreateBread());
			AddItem(_itemFactory.CreateRawChicken());
			AddItem(_itemFactory.CreateCookedChicken());
			AddItem(_itemFactory.CreateRawMutton());
			AddItem(_itemFactory.CreateCookedMutton());
			AddItem(_itemFactory.CreateCarrot());
			AddItem(_itemFactory.CreatePotato());
			AddItem(_itemFactory.CreateCookedPotato());
			AddItem(_itemFactory.CreateCookedRabbit());
			AddItem(_itemFactory.CreatePoisonousPotato());
			AddItem(_itemFactory.CreateSpiderEye());
			AddItem(_itemFactory.CreateMelon());

			AddItem(_itemFactory.CreateLeatherHelmet());
			AddItem(_itemFactory.CreateLeatherChestPlate());
			AddItem(_itemFactory.CreateLeatherLeggins());
			AddItem(_itemFactory.CreateLeatherBoots());
			AddItem(_itemFactory.CreateGoldHelmet());
			AddItem(_itemFactory.CreateGoldChestPlate());
			AddItem(_itemFactory.CreateGoldLeggins());
			AddItem(_itemFactory.CreateGoldBoots());
			AddItem(_itemFactory.CreateIronHelmet());
			AddItem(_itemFactory.CreateIronChestPlate());
			AddItem(_itemFactory.CreateIronLeggins());
			AddItem(_itemFactory.CreateIronBoots());
			AddItem(_itemFactory.CreateDiamondHelmet());
			AddItem(_itemFactory.CreateDiamondChestPlate());
			AddItem(_itemFactory.CreateDiamondLeggins());
			AddItem(_itemFactory.CreateDiamondBoots());

			AddItem(_itemFactory.CreateLeatherItem());
			AddItem(_itemFactory.CreateSeeds());
			AddItem(_itemFactory.CreateWheat());
			AddItem(_itemFactory.CreatePumpkinSeeds());
			AddItem(_itemFactory.CreateMelonSeeds());
			AddItem(_itemFactory.CreateBucketEmpty());
			AddItem(_itemFactory.CreateBucketWater());
			AddItem(_itemFactory.CreateBucketLava());
			AddItem(_itemFactory.CreateBucketMilk());
			AddItem(_itemFactory.CreateFeather());
			AddItem(_itemFactory.CreateString());
			AddItem(_itemFactory.CreateDye());
			AddItem(_itemFactory.CreateTeleportScroll());
			AddItem(_itemFactory.CreateBrick());
			AddItem(_itemFactory.CreateClay());
			AddItem(_itemFactory.CreateBone());
			AddItem(_itemFactory.CreateBowl());
			AddItem(_itemFactory.CreateCauldron());
			AddItem(_itemFactory.CreateBlazePowder());
			AddItem(_itemFactory.CreateGlassBottle());
			AddItem(_itemFactory.CreatePotion());
			AddItem(_itemFactory.CreateBrewingStand());
			AddItem(_itemFactory.CreateNetherWart());
			AddItem(_itemFactory.CreateGhastTear());
			AddItem(_itemFactory.CreateRabbitFoot());
			AddItem(_itemFactory.CreateMagmaCream());
			AddItem(_itemFactory.CreateFermentedSpiderEye());
			AddItem(_itemFactory.CreateGoldenCarrot());
			AddItem(_itemFactory.CreateGlisteringMelon());
			AddItem(_itemFactory.CreateGoldNugget());
			AddItem(_itemFactory.CreateSlimeball());
			AddItem(_itemFactory.CreateRedstoneDust());
			AddItem(_itemFactory.CreateGlowstoneDust());
			AddItem(_itemFactory.CreateFish());
			AddItem(_itemFactory.CreateCookedFish());
			AddItem(_itemFactory.CreateFlint());
			AddItem(_itemFactory.CreateFlintAndSteel());
			AddItem(_itemFactory.CreateBlazeRod());
			AddItem(_itemFactory.CreateGunpowder());
			AddItem(_itemFactory.CreateBeetrootSeeds());
			AddItem(_itemFactory.CreateBeetroot());
			AddItem(_itemFactory.CreateBeetrootSoup());
		}
		void LocalizationServiceOnLocalizationChanged()
		{
			UpdateLocalization();
		}
		/// <summary>
		/// Refreshes text for every stored item after a language change; empty slots are skipped.
		/// </summary>
		void UpdateLocalization()
		{
			for(int i = 0; i < _items.Length; i++)
			{
				Item item = _items[i];
				if(item == null)
					continue;
				
				item.UpdateLocalization();
			}
		}

		/// <summary>
		/// Returns only the block set as a dependency to release.
		/// </summary>
		public IList<IReleasable> Release()
		{
			List<IReleasable> list = new List<IReleasable>();
			list.Add(_blockSet);
			return list;
		}
	}
}
