/*
 * Declares a factory with one parameterless method per item kind. Each method returns a concrete
 * item type from the Data namespace rather than a shared base, so callers get the specific type
 * without casting. Methods are grouped by kind: special tools and projectiles, tool sets per
 * material, door items, raw materials, food, armor, seeds, buckets, brewing ingredients and dye.
 * Many kinds share one return type and are told apart only by which method is called; for example,
 * every sword method returns ItemSword. No method takes arguments, so whatever separates two items
 * of the same type has to be fixed inside the implementation.
 */
using Planet.Model.Map.Item.Data;

namespace Planet.Model.Map.Item
{
    public interface IItemFactory
    {
        ItemShears CreateShears();
        ItemBow CreateBow();
        ItemArrow CreateArrow();
        ItemSnowball CreateSnowball();

        /// <summary>
        /// Each material tier repeats the same five members in the same order: sword, shovel,
        /// pickaxe, axe, hoe. The wood tier spells its member CreateWoodPickaxe, while the later
        /// tiers use PickAxe, so search for both spellings when locating them.
        /// </summary>
        ItemSword CreateWoodSword();
        ItemShovel CreateWoodShovel();
        ItemPickaxe CreateWoodPickaxe();
        ItemAxe CreateWoodAxe();
        ItemHoe CreateWoodHoe();

        ItemSword CreateStoneSword();
        ItemShovel CreateStoneShovel();
        ItemPickaxe CreateStonePickAxe();
        ItemAxe CreateStoneAxe();
        ItemHoe CreateStoneHoe();

        ItemSword CreateIronSword();
        ItemShovel CreateIronShovel();
        ItemPickaxe CreateIronPickAxe();
        ItemAxe CreateIronAxe();
        ItemHoe CreateIronHoe();

        ItemSword CreateGoldSword();
        ItemShovel CreateGoldShovel();
        ItemPickaxe CreateGoldPickAxe();
        ItemAxe CreateGoldAxe();
        ItemHoe CreateGoldHoe();

        ItemSword CreateDiamondSword();
        ItemShovel CreateDiamondShovel();
        ItemPickaxe CreateDiamondPickAxe();
        ItemAxe CreateDiamondAxe();
        ItemHoe CreateDiamondHoe();

        /// <summary>
        /// All five door methods return ItemDoor, so only the method chosen decides which door an
        /// implementation builds.
        /// </summary>
        ItemDoor CreateWoodDoorItem();
        ItemDoor CreateIronDoorItem();
        ItemDoor CreateSpruceDoorItem();
        ItemDoor CreateBirchDoorItem();
        ItemDoor CreateJungleDoorItem();

        /// <summary>
        /// Sticks, ingots and most later materials return the generic ItemRawMaterial; coal is the
        /// exception in this group and has its own ItemCoal type.
        /// </summary>
        ItemRawMaterial CreateStick();
        ItemRawMaterial CreateIronIngot();
        ItemRawMaterial CreateGoldIngot();
        ItemRawMaterial CreateDiamondIngot();
        ItemCoal CreateCoal();

        /// <summary>
        /// Most foods return ItemFood, but some use narrower types: the golden apple returns
        /// ItemGoldApple, the egg ItemEgg, carrot and potato ItemSeedFood, and sugar cane
        /// ItemSeeds.
        /// </summary>
        ItemFood CreateRawBeef();
        ItemFood CreateRawRabbit();
        ItemFood CreateRawPorkchop();
        ItemFood CreateRottenFlesh();
        ItemFood CreateSteak();
        ItemFood CreateCookedPorkchop();
        ItemFood CreateApple();
        ItemGoldApple CreateGoldenApple();
        ItemFood CreateMushroomStew();
        ItemFood CreateRabbitStew();
        ItemFood CreatePumpkinPie();
        ItemEgg CreateEgg();
        ItemSeeds CreateSugarCane();
        ItemFood CreateBread();
        ItemFood CreateRawChicken();
        ItemFood CreateCookedChicken();
        ItemSeedFood CreateCarrot();
        ItemSeedFood CreatePotato();
        ItemFood CreateCookedPotato();
        ItemFood CreateCookedRabbit();
        ItemFood CreatePoisonousPotato();
        ItemFood CreateSpiderEye();
        ItemFood CreateMelon();

        /// <summary>
        /// All sixteen armor methods return ItemArmor. There are four pieces for each of leather,
        /// gold, iron and diamond, always in helmet, chest plate, leggings, boots order.
        /// </summary>
        ItemArmor CreateLeatherHelmet();
        ItemArmor CreateLeatherChestPlate();
        ItemArmor CreateLeatherLeggins();
        ItemArmor CreateLeatherBoots();
        ItemArmor CreateGoldHelmet();
        ItemArmor CreateGoldChestPlate();
        ItemArmor CreateGoldLeggins();
        ItemArmor CreateGoldBoots();
        ItemArmor CreateIronHelmet();
        ItemArmor CreateIronChestPlate();
        ItemArmor CreateIronLeggins();
        ItemArmor CreateIronBoots();
        ItemArmor CreateDiamondHelmet();
        ItemArmor CreateDiamondChestPlate();
        ItemArmor CreateDiamondLeggins();
        ItemArmor CreateDiamondBoots();

        ItemRawMaterial CreateLeatherItem();

        /// <summary>
        /// Seeds, pumpkin seeds and melon seeds return ItemSeeds, while wheat falls back to
        /// ItemRawMaterial.
        /// </summary>
        ItemSeeds CreateSeeds();
        ItemRawMaterial CreateWheat();
        ItemSeeds CreatePumpkinSeeds();
        ItemSeeds CreateMelonSeeds();

        /// <summary>
        /// Empty, water and lava buckets share ItemBucket, and milk gets its own ItemBucketMilk.
        /// </summary>
        ItemBucket CreateBucketEmpty();
        ItemBucket CreateBucketWater();
        ItemBucket CreateBucketLava();
        ItemBucketMilk CreateBucketMilk();
        ItemRawMaterial CreateFeather();
        ItemRawMaterial CreateString();

        /// <summary>
        /// The teleport scroll is typed as a plain ItemRawMaterial, like the crafting materials
        /// around it.
        /// </summary>
        ItemRawMaterial CreateTeleportScroll();

        ItemFood CreateRawMutton();
        ItemFood CreateCookedMutton();

        ItemRawMaterial CreateClay();
        ItemRawMaterial CreateBrick();
        ItemRawMaterial CreateBone();
        ItemRawMaterial CreateBlazePowder();

        /// <summary>
        /// Bowl, cauldron, glass bottle, potion and brewing stand each have a dedicated type.
        /// Nether wart returns ItemSeeds, and the remaining brewing ingredients are
        /// ItemRawMaterial.
        /// </summary>
        ItemBowl CreateBowl();
        ItemCauldron CreateCauldron();
        ItemGlassBottle CreateGlassBottle();
        ItemPotion CreatePotion();
        ItemBrewingStand CreateBrewingStand();
        ItemSeeds CreateNetherWart();
        ItemRawMaterial CreateGhastTear();
        ItemRawMaterial CreateRabbitFoot();
        ItemRawMaterial CreateMagmaCream();
        ItemRawMaterial CreateFermentedSpiderEye();
        ItemFood CreateGoldenCarrot();
        ItemRawMaterial CreateGlisteringMelon();
        ItemRawMaterial CreateGoldNugget();
        ItemRawMaterial CreateSlimeball();
        ItemRawMaterial CreateRedstoneDust();
        ItemRawMaterial CreateGlowstoneDust();

        /// <summary>
        /// Raw and cooked fish use two separate types, ItemFish and ItemCookedFish, unlike the
        /// other raw and cooked foods, which all share ItemFood.
        /// </summary>
        ItemFish CreateFish();
        ItemCookedFish CreateCookedFish();
        ItemRawMaterial CreateRabbitHide();

        ItemRawMaterial CreateFlint();
        ItemFlintAndSteel CreateFlintAndSteel();

        ItemRawMaterial CreateBlazeRod();
        ItemRawMaterial CreateGunpowder();
        ItemRawMaterial CreateSugar();

        /// <summary>
        /// Beetroot and beetroot soup are ItemFood, while beetroot seeds are ItemSeeds.
        /// </summary>
        ItemFood CreateBeetroot();
        ItemSeeds CreateBeetrootSeeds();
        ItemFood CreateBeetrootSoup();

        /// <summary>
        /// A single parameterless method covers dye, so any colour or variant would have to come
        /// from the returned ItemDye or be set after creation.
        /// </summary>
        ItemDye CreateDye();
    }
}
