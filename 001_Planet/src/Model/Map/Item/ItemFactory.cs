/*
 * Builds the game's item objects, with one factory method per item, and each call returns a newly
 * allocated instance set up by a single fluent chain. A typical method constructs the concrete
 * item from its numeric constructor arguments. It then chains setters for the localized key from
 * LangResources.Items, the texture name and the palette flag, plus, where needed, the
 * ItemCategory, a fuel time, a potion effect or the potion-ingredient flag. Finally it casts the
 * chain's result back to the concrete type. The class has no fields, so calls share no state and
 * need no set order, and calling the same method twice yields two distinct objects.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Item.Data;

namespace Planet.Model.Map.Item
{
    /// <summary>
    /// 物品工厂
    /// </summary>
    class ItemFactory:IItemFactory
    {
        

        /// <summary>
        /// Takes no arguments and sets nothing, because the factory keeps no state. Every
        /// configured value is written inline in its own method below, so changing one item means
        /// editing that item's method and nothing else.
        /// </summary>
        public ItemFactory()
        {

        }

        /// <summary>
        /// 创建剪刀
        /// </summary>
        /// <returns></returns>
        public ItemShears CreateShears()
        {
            // The cast to ItemShears assumes the setter chain hands back the very object it was
            // called on. If any setter returned a different object, the cast would throw
            // InvalidCastException at run time instead of failing at compile time. The same holds
            // for every cast in this class.
            return (ItemShears)new ItemShears(359).SetKeyName(LangResources.Items.Shears).SetDontAddToPalette(true).SetTextureName("shears").SetItemCategory(ItemCategory.Shears);
        }

        /// <summary>
        /// 创建弓
        /// </summary>
        /// <returns></returns>
        public ItemBow CreateBow()
        {
            // The bow is built with ToolMaterial.Wood, as the arrow below is, yet neither gets a
            // SetFuelTime call, unlike the wooden sword, shovel, pickaxe, axe and hoe.
            return (ItemBow)new ItemBow(261,ToolMaterial.Wood).SetKeyName(LangResources.Items.Bow).SetDontAddToPalette(true).SetTextureName("bow").SetItemCategory(ItemCategory.BowAndArrows);
        }

        /// <summary>
        /// 创建箭
        /// </summary>
        /// <returns></returns>
        public ItemArrow CreateArrow()
        {
            // The arrow shares ItemCategory.BowAndArrows with the bow, so any code that groups
            // items by category sees the two together. Only the number, key and texture differ
            // between the two chains.
            return (ItemArrow)new ItemArrow(262,ToolMaterial.Wood).SetKeyName(LangResources.Items.Arrow).SetDontAddToPalette(true).SetTextureName("arrow").SetItemCategory(ItemCategory.BowAndArrows);
        }
        /// <summary>
        /// 创建雪球
        /// </summary>
        /// <returns></returns>
        public ItemSnowball CreateSnowball()
        {
            // The snowball chain calls no SetItemCategory, so the category is left as ItemSnowball
            // sets it.
            return (ItemSnowball)new ItemSnowball(332).SetKeyName(LangResources.Items.Snowball).SetDontAddToPalette(true).SetTextureName("snowball");
        }

        /// <summary>
        /// 创建木剑
        /// </summary>
        /// <returns></returns>
        public ItemSword CreateWoodSword()
        {
            // The wooden tier is the only sword, shovel, pickaxe, axe and hoe tier here that calls
            // SetFuelTime, each time with 200. That is twice the stick's 100 and one eighth of
            // coal's 1600.
            return (ItemSword)new ItemSword(268,ToolMaterial.Wood).SetKeyName(LangResources.Items.WoodSword).SetDontAddToPalette(true).SetTextureName("wood_sword").SetItemCategory(ItemCategory.Swords).SetFuelTime(200);
        }

        /// <summary>
        /// 创建木锹
        /// </summary>
        /// <returns></returns>
        public ItemShovel CreateWoodShovel()
        {
            // The 200 is typed separately in each wooden tool chain and is not shared. Changing
            // the wooden tier's fuel time means editing all five chains.
            return (ItemShovel)new ItemShovel(269,ToolMaterial.Wood).SetKeyName(LangResources.Items.WoodShovel).SetDontAddToPalette(true).SetTextureName("wood_shovel").SetItemCategory(ItemCategory.Shovels).SetFuelTime(200);
        }

        /// <summary>
        /// 创建木镐
        /// </summary>
        /// <returns></returns>
        public ItemPickaxe CreateWoodPickaxe()
        {
            // The method is spelled CreateWoodPickaxe and the key WoodPickAxe, while the stone,
            // iron, gold and diamond methods use PickAxe. Callers and searches must match each
            // spelling exactly.
            return (ItemPickaxe)new ItemPickaxe(270,ToolMaterial.Wood).SetKeyName(LangResources.Items.WoodPickAxe).SetDontAddToPalette(true).SetTextureName("wood_pickaxe").SetItemCategory(ItemCategory.Pickaxes).SetFuelTime(200);
        }

        /// <summary>
        /// 创建木斧
        /// </summary>
        /// <returns></returns>
        public ItemAxe CreateWoodAxe()
        {
            // The wooden axe chain matches the other wooden tools: ToolMaterial.Wood, its own
            // ItemCategory and a fuel time of 200.
            return (ItemAxe)new ItemAxe(271,ToolMaterial.Wood).SetKeyName(LangResources.Items.WoodAxe).SetDontAddToPalette(true).SetTextureName("wood_axe").SetItemCategory(ItemCategory.Axes).SetFuelTime(200);
        }

        /// <summary>
        /// 创建木锄
        /// </summary>
        /// <returns></returns>
        public ItemHoe CreateWoodHoe()
        {
            // The hoe's number 290 sits apart from the 268–271 run used by the wooden sword,
            // shovel, pickaxe and axe, so hoes cannot be found by scanning neighbouring values.
            return (ItemHoe)new ItemHoe(290,ToolMaterial.Wood).SetKeyName(LangResources.Items.WoodHoe).SetDontAddToPalette(true).SetTextureName("wood_hoe").SetItemCategory(ItemCategory.Hoes).SetFuelTime(200);
        }

        /// <summary>
        /// 创建石剑
        /// </summary>
        /// <returns></returns>
        public ItemSword CreateStoneSword()
        {
            // The stone tier starts here. It has the same chain shape as the wooden tier, but
            // passes ToolMaterial.Stone and leaves out SetFuelTime, so no fuel time is set by this
            // factory for stone tools.
            return (ItemSword)new ItemSword(272,ToolMaterial.Stone).SetKeyName(LangResources.Items.StoneSword).SetDontAddToPalette(true).SetTextureName("stone_sword").SetItemCategory(ItemCategory.Swords);
        }

        /// <summary>
        /// 创建石锹
        /// </summary>
        /// <returns></returns>
        public ItemShovel CreateStoneShovel()
        {
            // The tier is carried only by the ToolMaterial argument, while the category groups by
            // tool kind. Stone and wooden shovels therefore share ItemCategory.Shovels.
            return (ItemShovel)new ItemShovel(273,ToolMaterial.Stone).SetKeyName(LangResources.Items.StoneShovel).SetDontAddToPalette(true).SetTextureName("stone_shovel").SetItemCategory(ItemCategory.Shovels);
        }

        /// <summary>
        /// 创建石镐
        /// </summary>
        /// <returns></returns>
        public ItemPickaxe CreateStonePickAxe()
        {
            // The stone pickaxe is numbered 274, and the stone tier runs 272–275 for sword,
            // shovel, pickaxe and axe, in the same order as the wooden tier's 268–271.
            return (ItemPickaxe)new ItemPickaxe(274,ToolMaterial.Stone).SetKeyName(LangResources.Items.StonePickAxe).SetDontAddToPalette(true).SetTextureName("stone_pickaxe").SetItemCategory(ItemCategory.Pickaxes);
        }

        /// <summary>
        /// 创建石斧
        /// </summary>
        /// <returns></returns>
        public ItemAxe CreateStoneAxe()
        {
            // The stone axe follows the stone pattern: ToolMaterial.Stone, ItemCategory.Axes and
            // no fuel time.
            return (ItemAxe)new ItemAxe(275,ToolMaterial.Stone).SetKeyName(LangResources.Items.StoneAxe).SetDontAddToPalette(true).SetTextureName("stone_axe").SetItemCategory(ItemCategory.Axes);
        }

        /// <summary>
        /// 创建石锄
        /// </summary>
        /// <returns></returns>
        public ItemHoe CreateStoneHoe()
        {
            // The stone hoe takes 291, one above the wooden hoe's 290, and outside the 272–275
            // stone run.
            return (ItemHoe)new ItemHoe(291,ToolMaterial.Stone).SetKeyName(LangResources.Items.StoneHoe).SetDontAddToPalette(true).SetTextureName("stone_hoe").SetItemCategory(ItemCategory.Hoes);
        }

        /// <summary>
        /// 创建铁剑
        /// </summary>
        /// <returns></returns>
        public ItemSword CreateIronSword()
        {
            // In the iron tier the sword takes 267, while the shovel, pickaxe and axe take 256,
            // 257 and 258. The iron numbers do not follow the contiguous sword-first run seen in
            // the wooden and stone tiers.
            return (ItemSword)new ItemSword(267,ToolMaterial.Iron).SetKeyName(LangResources.Items.IronSword).SetDontAddToPalette(true).SetTextureName("iron_sword").SetItemCategory(ItemCategory.Swords);
        }

        /// <summary>
        /// 创建铁锹
        /// </summary>
        /// <returns></returns>
        public ItemShovel CreateIronShovel()
        {
            // The iron shovel is numbered 256, the lowest number in the iron tier's run.
            return (ItemShovel)new ItemShovel(256,ToolMaterial.Iron).SetKeyName(LangResources.Items.IronShovel).SetDontAddToPalette(true).SetTextureName("iron_shovel").SetItemCategory(ItemCategory.Shovels);
        }

        /// <summary>
        /// 创建铁镐
        /// </summary>
        /// <returns></returns>
        public ItemPickaxe CreateIronPickAxe()
        {
            // The method name uses PickAxe, like the stone one, while the texture string stays
            // iron_pickaxe in lower case with no capital.
            return (ItemPickaxe)new ItemPickaxe(257,ToolMaterial.Iron).SetKeyName(LangResources.Items.IronPickAxe).SetDontAddToPalette(true).SetTextureName("iron_pickaxe").SetItemCategory(ItemCategory.Pickaxes);
        }

        /// <summary>
        /// 创建铁斧
        /// </summary>
        /// <returns></returns>
        public ItemAxe CreateIronAxe()
        {
            // The iron axe takes 258, directly after the iron pickaxe's 257.
            return (ItemAxe)new ItemAxe(258,ToolMaterial.Iron).SetKeyName(LangResources.Items.IronAxe).SetDontAddToPalette(true).SetTextureName("iron_axe").SetItemCategory(ItemCategory.Axes);
        }

        /// <summary>
        /// 创建铁锄
        /// </summary>
        /// <returns></returns>
        public ItemHoe CreateIronHoe()
        {
            // The iron hoe takes 292, continuing the hoe sequence of 290 for wood and 291 for
            // stone.
            return (ItemHoe)new ItemHoe(292,ToolMaterial.Iron).SetKeyName(LangResources.Items.IronHoe).SetDontAddToPalette(true).SetTextureName("iron_hoe").SetItemCategory(ItemCategory.Hoes);
        }
        
        /// <summary>
        /// 创建金剑
        /// </summary>
        /// <returns></returns>
        public ItemSword CreateGoldSword()
        {
            // The gold tier's sword, shovel, pickaxe and axe take 283–286 in that order, so gold
            // is contiguous like the wooden and stone tiers.
            return (ItemSword)new ItemSword(283,ToolMaterial.Gold).SetKeyName(LangResources.Items.GoldSword).SetDontAddToPalette(true).SetTextureName("gold_sword").SetItemCategory(ItemCategory.Swords);
        }

        /// <summary>
        /// 创建金锹
        /// </summary>
        /// <returns></returns>
        public ItemShovel CreateGoldShovel()
        {
            // The gold shovel is 284, sitting between the gold sword's 283 and the gold pickaxe's
            // 285.
            return (ItemShovel)new ItemShovel(284,ToolMaterial.Gold).SetKeyName(LangResources.Items.GoldShovel).SetDontAddToPalette(true).SetTextureName("gold_shovel").SetItemCategory(ItemCategory.Shovels);
        }

        /// <summary>
        /// 创建金镐
        /// </summary>
        /// <returns></returns>
        public ItemPickaxe CreateGoldPickAxe()
        {
            // The gold pickaxe takes ToolMaterial.Gold. Like the stone and iron tiers, it sets no
            // fuel time.
            return (ItemPickaxe)new ItemPickaxe(285,ToolMaterial.Gold).SetKeyName(LangResources.Items.GoldPickAxe).SetDontAddToPalette(true).SetTextureName("gold_pickaxe").SetItemCategory(ItemCategory.Pickaxes);
        }

        /// <summary>
        /// 创建金斧
        /// </summary>
        /// <returns></returns>
        public ItemAxe CreateGoldAxe()
        {
            // The gold axe takes 286, which closes the contiguous gold run of four.
            return (ItemAxe)new ItemAxe(286,ToolMaterial.Gold).SetKeyName(LangResources.Items.GoldAxe).SetDontAddToPalette(true).SetTextureName("gold_axe").SetItemCategory(ItemCategory.Axes);
        }

        /// <summary>
        /// 创建金锄
        /// </summary>
        /// <returns></returns>
        public ItemHoe CreateGoldHoe()
        {
            // The gold hoe takes 294 while the diamond hoe below takes 293. Hoe numbers therefore
            // run 290 wood, 291 stone, 292 iron, 293 diamond and 294 gold.
            return (ItemHoe)new ItemHoe(294,ToolMaterial.Gold).SetKeyName(LangResources.Items.GoldHoe).SetDontAddToPalette(true).SetTextureName("gold_hoe").SetItemCategory(ItemCategory.Hoes);
        }

        /// <summary>
        /// 创建钻石剑
        /// </summary>
        /// <returns></returns>
        public ItemSword CreateDiamondSword()
        {
            // The diamond tier's sword, shovel, pickaxe, axe and hoe all pass ToolMaterial.Emerald
            // as their material. A change to this tier's tool material must go through that enum
            // value.
            return (ItemSword)new ItemSword(276,ToolMaterial.Emerald).SetKeyName(LangResources.Items.DiamondSword).SetDontAddToPalette(true).SetTextureName("diamond_sword").SetItemCategory(ItemCategory.Swords);
        }

        /// <summary>
        /// 创建钻石锹
        /// </summary>
        /// <returns></returns>
        public ItemShovel CreateDiamondShovel()
        {
            // The diamond shovel takes 277, the diamond sword 276, and the run continues to 279
            // for the axe.
            return (ItemShovel)new ItemShovel(277,ToolMaterial.Emerald).SetKeyName(LangResources.Items.DiamondShovel).SetDontAddToPalette(true).SetTextureName("diamond_shovel").SetItemCategory(ItemCategory.Shovels);
        }

        /// <summary>
        /// 创建钻石镐
        /// </summary>
        /// <returns></returns>
        public ItemPickaxe CreateDiamondPickAxe()
        {
            // The diamond pickaxe takes ToolMaterial.Emerald, like the rest of the diamond tool
            // methods.
            return (ItemPickaxe)new ItemPickaxe(278,ToolMaterial.Emerald).SetKeyName(LangResources.Items.DiamondPickAxe).SetDontAddToPalette(true).SetTextureName("diamond_pickaxe").SetItemCategory(ItemCategory.Pickaxes);
        }

        /// <summary>
        /// 创建钻石斧
        /// </summary>
        /// <returns></returns>
        public ItemAxe CreateDiamondAxe()
        {
            // The diamond axe takes 279, the last of the contiguous diamond run 276–279.
            return (ItemAxe)new ItemAxe(279,ToolMaterial.Emerald).SetKeyName(LangResources.Items.DiamondAxe).SetDontAddToPalette(true).SetTextureName("diamond_axe").SetItemCategory(ItemCategory.Axes);
        }

        /// <summary>
        /// 创建钻石锄
        /// </summary>
        /// <returns></returns>
        public ItemHoe CreateDiamondHoe()
        {
            // The diamond hoe takes 293, below the gold hoe's 294, even though the gold methods
            // come first in this class.
            return (ItemHoe)new ItemHoe(293,ToolMaterial.Emerald).SetKeyName(LangResources.Items.DiamondHoe).SetDontAddToPalette(true).SetTextureName("diamond_hoe").SetItemCategory(ItemCategory.Hoes);
        }

        /// <summary>
        /// 创建木门
        /// </summary>
        /// <returns></returns>
        public ItemDoor CreateWoodDoorItem()
        {
            // Door items omit both SetDontAddToPalette(true) and SetItemCategory, so the palette
            // flag and category stay as ItemDoor leaves them. The iron, birch, jungle and spruce
            // doors below do the same.
            return (ItemDoor)new ItemDoor(324).SetKeyName(LangResources.Items.WoodDoor).SetTextureName("wooddoor_item");
        }

        /// <summary>
        /// 创建铁门
        /// </summary>
        /// <returns></returns>
        public ItemDoor CreateIronDoorItem()
        {
            // The iron door uses the same ItemDoor class as the wooden door. The two differ only
            // in number, key and texture.
            return (ItemDoor)new ItemDoor(330).SetKeyName(LangResources.Items.IronDoor).SetTextureName("irondoor_item");
        }

        /// <summary>
        /// 创建桦木门
        /// </summary>
        /// <returns></returns>
        public ItemDoor CreateBirchDoorItem()
        {
            // The birch door takes 428. The spruce door's 427 and the jungle door's 429 bracket
            // it, though the methods are declared in birch, jungle, spruce order.
            return (ItemDoor)new ItemDoor(428).SetKeyName(LangResources.Items.BirchDoor).SetTextureName("birchdoor_item");
        }

        /// <summary>
        /// 创建丛林木门
        /// </summary>
        /// <returns></returns>
        public ItemDoor CreateJungleDoorItem()
        {
            // The jungle door takes 429, the highest of the three wood-type door numbers.
            return (ItemDoor)new ItemDoor(429).SetKeyName(LangResources.Items.JungleDoor).SetTextureName("jungledoor_item");
        }

        /// <summary>
        /// 创建云杉木门
        /// </summary>
        /// <returns></returns>
        public ItemDoor CreateSpruceDoorItem()
        {
            // The spruce door takes 427, the lowest of the three wood-type door numbers, but it is
            // declared last.
            return (ItemDoor)new ItemDoor(427).SetKeyName(LangResources.Items.SpruceDoor).SetTextureName("sprucedoor_item");
        }

        /// <summary>
        /// 创建木棍
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateStick()
        {
            // The stick's fuel time of 100 is half a wooden tool's 200, so two sticks equal one
            // wooden tool. Sixteen sticks equal one coal at 1600.
            return (ItemRawMaterial)new ItemRawMaterial(280).SetKeyName(LangResources.Items.Stick).SetDontAddToPalette(true).SetTextureName("stick").SetFuelTime(100).SetItemCategory(ItemCategory.Stick);
        }

        /// <summary>
        /// 创建铁锭
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateIronIngot()
        {
            // The iron ingot is a plain ItemRawMaterial. Only ItemCategory.Ingots groups it with
            // the gold and diamond ingots.
            return (ItemRawMaterial)new ItemRawMaterial(265).SetKeyName(LangResources.Items.IronIngot).SetDontAddToPalette(true).SetTextureName("iron_ingot").SetItemCategory(ItemCategory.Ingots);
        }

        /// <summary>
        /// 创建金锭
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateGoldIngot()
        {
            // The gold ingot shares ItemCategory.Ingots with the iron and diamond ingots, and sets
            // no fuel time.
            return (ItemRawMaterial)new ItemRawMaterial(266).SetKeyName(LangResources.Items.GoldIngot).SetDontAddToPalette(true).SetTextureName("gold_ingot").SetItemCategory(ItemCategory.Ingots);
        }

        /// <summary>
        /// 创建钻石
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateDiamondIngot()
        {
            // The method, key and texture all use the word Ingot for the diamond, and callers must
            // use CreateDiamondIngot to obtain it.
            return (ItemRawMaterial)new ItemRawMaterial(264).SetKeyName(LangResources.Items.DiamondIngot).SetDontAddToPalette(true).SetTextureName("diamond_ingot").SetItemCategory(ItemCategory.Ingots);
        }

        /// <summary>
        /// 创建青金石
        /// </summary>
        /// <returns></returns>
        public ItemDye CreateDye()
        {
            // The method is named CreateDye but builds an ItemDye keyed LapisLazuli. It is placed
            // in ItemCategory.Ingots, so category lookups list it alongside the metal ingots.
            return (ItemDye)new ItemDye(351).SetKeyName(LangResources.Items.LapisLazuli).SetDontAddToPalette(true).SetTextureName("lapis_lazuli").SetItemCategory(ItemCategory.Ingots);
        }

        /// <summary>
        /// 创建煤炭
        /// </summary>
        /// <returns></returns>
        public ItemCoal CreateCoal()
        {
            // Coal gets no SetItemCategory call. Its fuel time of 1600 equals 8 wooden tools at
            // 200 each, or 16 sticks at 100 each.
            return (ItemCoal)new ItemCoal(263).SetKeyName(LangResources.Items.Coal).SetDontAddToPalette(true).SetTextureName("coal").SetFuelTime(1600);
        }

        /// <summary>
        /// 创建生牛肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRawBeef()
        {
            // This is the four-argument ItemFood constructor with a trailing true. Most meat
            // chains here pass true, and the plain-food chains such as apple and bread use the
            // three-argument form.
            return (ItemFood)new ItemFood(363,3,0.3f,true).SetKeyName(LangResources.Items.RawBeef).SetDontAddToPalette(true).SetTextureName("raw_beef");
        }

        /// <summary>
        /// 创建生兔肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRawRabbit()
        {
            // Raw rabbit passes exactly the same 3 and 0.3f as raw beef and raw porkchop; only the
            // number, key and texture differ.
            return (ItemFood)new ItemFood(411,3,0.3f,true).SetKeyName(LangResources.Items.RawRabbit).SetDontAddToPalette(true).SetTextureName("raw_rabbit");
        }

        /// <summary>
        /// 创建兔毛
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateRabbitHide()
        {
            // Rabbit hide is a plain raw material with no category. It is unrelated to the leather
            // item built further down, which does get ItemCategory.Leather.
            return (ItemRawMaterial)new ItemRawMaterial(415).SetKeyName(LangResources.Items.RabbitHide).SetDontAddToPalette(true).SetTextureName("rabbit_hide");
        }

        /// <summary>
        /// 创建生猪肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRawPorkchop()
        {
            // Raw porkchop copies raw beef's 3, 0.3f and true, and so does raw rabbit.
            return (ItemFood)new ItemFood(319,3,0.3f,true).SetKeyName(LangResources.Items.RawPorkchop).SetDontAddToPalette(true).SetTextureName("raw_porkchop");
        }

        /// <summary>
        /// 创建苹果
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateApple()
        {
            // The apple uses the three-argument ItemFood form, so the fourth constructor argument
            // that the meat chains pass is absent here.
            return (ItemFood)new ItemFood(260,4,0.3f).SetKeyName(LangResources.Items.Apple).SetDontAddToPalette(true).SetTextureName("apple");
        }

        /// <summary>
        /// 创建金苹果
        /// </summary>
        /// <returns></returns>
        public ItemGoldApple CreateGoldenApple()
        {
            // The golden apple uses its own ItemGoldApple class. It keeps the apple's 4 but raises
            // the third argument from 0.3f to 1.2f, four times as much.
            return (ItemGoldApple)new ItemGoldApple(322,4,1.2f).SetKeyName(LangResources.Items.GoldenApple).SetDontAddToPalette(true).SetTextureName("golden_apple").SetItemCategory(ItemCategory.GoldenApple);
        }

        /// <summary>
        /// 创建蘑菇炖肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateMushroomStew()
        {
            // The mushroom stew is ItemFood with its own ItemCategory.MushroomStew, which sets it
            // apart from the uncategorised meats.
            return (ItemFood)new ItemFood(282,6,0.6f).SetKeyName(LangResources.Items.MushroomStew).SetDontAddToPalette(true).SetTextureName("mushroom_stew").SetItemCategory(ItemCategory.MushroomStew);
        }

        /// <summary>
        /// 创建兔肉煲
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRabbitStew()
        {
            // At 10, the rabbit stew has the largest second ItemFood argument in this class. The
            // next highest is 8, shared by steak, cooked porkchop and pumpkin pie.
            return (ItemFood)new ItemFood(413,10,0.6f).SetKeyName(LangResources.Items.RabbitStew).SetDontAddToPalette(true).SetTextureName("rabbit_stew").SetItemCategory(ItemCategory.RabbitStew);
        }

        /// <summary>
        /// 创建南瓜派
        /// </summary>
        /// <returns></returns>
        public ItemFood CreatePumpkinPie()
        {
            // The pumpkin pie passes 8 with 0.3f, matching steak on the second argument but not on
            // the third, which is 0.8f for steak.
            return (ItemFood)new ItemFood(400,8,0.3f).SetKeyName(LangResources.Items.PumpkinPie).SetDontAddToPalette(true).SetTextureName("pumpkin_pie").SetItemCategory(ItemCategory.PumpkinPie);
        }

        /// <summary>
        /// 创建腐肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRottenFlesh()
        {
            // SetPotionEffect is called right after the constructor, with the Hunger potion's Id
            // followed by 30, 0 and 0.8f. Raw chicken and raw mutton pass the same first three
            // values but 0.3f last. The key is spelled RottenFlash.
            return (ItemFood)new ItemFood(367,4,0.1f,true).SetPotionEffect(Tools.Potion.Potion.Hunger.Id,30,0,0.8f).SetKeyName(LangResources.Items.RottenFlash).SetDontAddToPalette(true).SetTextureName("rotten_flesh");
        }

        /// <summary>
        /// 创建牛排
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateSteak()
        {
            // Steak's 8 and 0.8f compare with raw beef's 3 and 0.3f. The cooked variant is a
            // separate method and object, not a transformed raw one.
            return (ItemFood)new ItemFood(364,8,0.8f,true).SetKeyName(LangResources.Items.Steak).SetDontAddToPalette(true).SetTextureName("steak");
        }

        /// <summary>
        /// 创建熟猪肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateCookedPorkchop()
        {
            // The cooked porkchop repeats steak's exact arguments, 8, 0.8f and true.
            return (ItemFood)new ItemFood(320,8,0.8f,true).SetKeyName(LangResources.Items.CookedPorkchop).SetDontAddToPalette(true).SetTextureName("cooked_porkchop");
        }

        /// <summary>
        /// 创建鸡蛋
        /// </summary>
        /// <returns></returns>
        public ItemEgg CreateEgg()
        {
            // The egg uses its own ItemEgg class and sets no category.
            return (ItemEgg)new ItemEgg(344).SetKeyName(LangResources.Items.Egg).SetDontAddToPalette(true).SetTextureName("egg");
        }

        /// <summary>
        /// 创建甘蔗
        /// </summary>
        /// <returns></returns>
        public ItemSeeds CreateSugarCane()
        {
            // Sugar cane is the only ItemSeeds chain here without SetDontAddToPalette(true). Its
            // second constructor argument, 83, is likewise left unexplained in this class.
            return (ItemSeeds)new ItemSeeds(338,83).SetKeyName(LangResources.Items.SugarCane).SetTextureName("sugar_cane_item");
        }

        /// <summary>
        /// 创建面包
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateBread()
        {
            // The bread uses the three-argument ItemFood form with 5 and 0.6f, plus its own
            // ItemCategory.Bread.
            return (ItemFood)new ItemFood(297,5,0.6f).SetKeyName(LangResources.Items.Bread).SetDontAddToPalette(true).SetTextureName("bread").SetItemCategory(ItemCategory.Bread);
        }

        /// <summary>
        /// 创建生鸡肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRawChicken()
        {
            // Raw chicken carries a Hunger effect with the final value 0.3f, matching raw mutton.
            // The key is spelled RawChiken, and the cooked version below uses CookedChiken.
            return (ItemFood)new ItemFood(365,2,0.3f,true).SetPotionEffect(Tools.Potion.Potion.Hunger.Id,30,0,0.3f).SetKeyName(LangResources.Items.RawChiken).SetDontAddToPalette(true).SetTextureName("raw_chicken");
        }

        /// <summary>
        /// 创建熟鸡肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateCookedChicken()
        {
            // Cooked chicken passes 6 and 0.6f with true, and sets no potion effect.
            return (ItemFood)new ItemFood(366,6,0.6f,true).SetKeyName(LangResources.Items.CookedChiken).SetDontAddToPalette(true).SetTextureName("cooked_chicken");
        }

        /// <summary>
        /// 创建生羊肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateRawMutton()
        {
            // Raw mutton's arguments are identical to raw chicken's, including the Hunger effect
            // values 30, 0 and 0.3f.
            return (ItemFood)new ItemFood(423,2,0.3f,true).SetPotionEffect(Tools.Potion.Potion.Hunger.Id,30,0,0.3f).SetKeyName(LangResources.Items.RawMutton).SetDontAddToPalette(true).SetTextureName("raw_mutton");
        }

        /// <summary>
        /// 创建熟羊肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateCookedMutton()
        {
            // Cooked mutton passes 6 and 0.8f, the same second argument as cooked chicken but a
            // higher third argument.
            return (ItemFood)new ItemFood(424,6,0.8f,true).SetKeyName(LangResources.Items.CookedMutton).SetDontAddToPalette(true).SetTextureName("cooked_mutton");
        }

        /// <summary>
        /// 创建胡萝卜
        /// </summary>
        /// <returns></returns>
        public ItemSeedFood CreateCarrot()
        {
            // ItemSeedFood takes four arguments: the item number, a second integer (141 here),
            // then the two food values 4 and 0.6f.
            return (ItemSeedFood)new ItemSeedFood(391,141,4,0.6f).SetKeyName(LangResources.Items.Carrot).SetDontAddToPalette(true).SetTextureName("carrot_item");
        }

        /// <summary>
        /// 创建土豆
        /// </summary>
        /// <returns></returns>
        public ItemSeedFood CreatePotato()
        {
            // The potato uses ItemSeedFood with 142 as its second integer, one above the carrot's
            // 141. Its food values are 1 and 0.3f.
            return (ItemSeedFood)new ItemSeedFood(392,142,1,0.3f).SetKeyName(LangResources.Items.Potato).SetDontAddToPalette(true).SetTextureName("potato_item");
        }

        /// <summary>
        /// 创建甜菜根
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateBeetroot()
        {
            // Beetroot is plain ItemFood, not ItemSeedFood. The plantable form is the separate
            // ItemSeeds built by the next method.
            return (ItemFood)new ItemFood(434,1,0.3f).SetKeyName(LangResources.Items.Beetroot).SetDontAddToPalette(true).SetTextureName("beetroot");
        }

        /// <summary>
        /// 创建甜菜根种子
        /// </summary>
        /// <returns></returns>
        public ItemSeeds CreateBeetrootSeeds()
        {
            // The beetroot seeds use ItemSeeds with 207 as the second argument, and unlike sugar
            // cane they do set the palette flag.
            return (ItemSeeds)new ItemSeeds(435,207).SetKeyName(LangResources.Items.BeetrootSeeds).SetDontAddToPalette(true).SetTextureName("beetroot_seed");
        }

        /// <summary>
        /// 创建熟土豆
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateCookedPotato()
        {
            // The cooked potato passes 5 and 0.6f, compared with 1 and 0.3f for the raw potato,
            // and it is a plain ItemFood rather than ItemSeedFood.
            return (ItemFood)new ItemFood(393,5,0.6f).SetKeyName(LangResources.Items.CookedPotato).SetDontAddToPalette(true).SetTextureName("cooked_potato");
        }

        /// <summary>
        /// 创建甜菜根汤
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateBeetrootSoup()
        {
            // The beetroot soup passes 6 and 0.6f, the same values as the mushroom stew, and has
            // its own ItemCategory.BeetrootSoup.
            return (ItemFood)new ItemFood(436,6,0.6f).SetKeyName(LangResources.Items.BeetrootSoup).SetDontAddToPalette(true).SetTextureName("beetroot_soup").SetItemCategory(ItemCategory.BeetrootSoup);
        }

        /// <summary>
        /// 创建熟兔肉
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateCookedRabbit()
        {
            // Cooked rabbit passes 5 and 0.6f with true.
            return (ItemFood)new ItemFood(412,5,0.6f,true).SetKeyName(LangResources.Items.CookedRabbit).SetDontAddToPalette(true).SetTextureName("cooked_rabbit");
        }

        /// <summary>
        /// 创建毒土豆
        /// </summary>
        /// <returns></returns>
        public ItemFood CreatePoisonousPotato()
        {
            // The poisonous potato carries a Poison effect with 5, 0 and 0.6f, and uses the
            // three-argument ItemFood form.
            return (ItemFood)new ItemFood(394,2,0.3f).SetPotionEffect(Tools.Potion.Potion.Poison.Id,5,0,0.6f).SetKeyName(LangResources.Items.PoisonousPotato).SetDontAddToPalette(true).SetTextureName("poisonous_potato");
        }

        /// <summary>
        /// 创建蜘蛛眼
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateSpiderEye()
        {
            // The spider eye has the same Poison values as the poisonous potato except that its
            // last value is 1.0f. It also calls SetPotionIngredient(true), as the golden carrot
            // and raw fish chains do.
            return (ItemFood)new ItemFood(375,2,0.8f).SetPotionEffect(Tools.Potion.Potion.Poison.Id,5,0,1.0f).SetPotionIngredient(true).SetKeyName(LangResources.Items.SpiderEye).SetDontAddToPalette(true).SetTextureName("spider_eye");
        }

        /// <summary>
        /// 创建西瓜片
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateMelon()
        {
            // The method is named CreateMelon but uses the MelonSlice key and the melon_slice
            // texture.
            return (ItemFood)new ItemFood(360,2,0.3f).SetKeyName(LangResources.Items.MelonSlice).SetDontAddToPalette(true).SetTextureName("melon_slice");
        }

        /// <summary>
        /// 创建皮帽
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateLeatherHelmet()
        {
            // ItemArmor takes a number, an ArmorType and an ArmorMaterial. The leather set runs
            // 298–301 for helmet, chest plate, leggings and boots.
            return (ItemArmor)new ItemArmor(298,ArmorType.Helmet,ArmorMaterial.Leather).SetKeyName(LangResources.Items.LeatherHelmet).SetDontAddToPalette(true).SetTextureName("leather_helmet").SetItemCategory(ItemCategory.Helmets);
        }

        /// <summary>
        /// 创建皮衣
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateLeatherChestPlate()
        {
            // The key is LeatherChest while the method and texture use ChestPlate and chest_plate.
            // Renames must cover all three spellings.
            return (ItemArmor)new ItemArmor(299,ArmorType.ChestPlate,ArmorMaterial.Leather).SetKeyName(LangResources.Items.LeatherChest).SetDontAddToPalette(true).SetTextureName("leather_chest_plate").SetItemCategory(ItemCategory.Chestplates);
        }

        /// <summary>
        /// 创建皮裤
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateLeatherLeggins()
        {
            // ArmorType.Leggins and the method name use the spelling Leggins, but the category is
            // ItemCategory.Leggings. Search both spellings when changing leg armor.
            return (ItemArmor)new ItemArmor(300,ArmorType.Leggins,ArmorMaterial.Leather).SetKeyName(LangResources.Items.LeatherLegs).SetDontAddToPalette(true).SetTextureName("leather_leggins").SetItemCategory(ItemCategory.Leggings);
        }

        /// <summary>
        /// 创建皮靴
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateLeatherBoots()
        {
            // The leather boots take 301, which closes the leather run of four.
            return (ItemArmor)new ItemArmor(301,ArmorType.Boots,ArmorMaterial.Leather).SetKeyName(LangResources.Items.LeatherBoots).SetDontAddToPalette(true).SetTextureName("leather_boots").SetItemCategory(ItemCategory.Boots);
        }

        /// <summary>
        /// 创建金头盔
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateGoldHelmet()
        {
            // Gold armor takes 314–317, which comes after diamond armor's 310–313 and iron armor's
            // 306–309, even though gold is declared before both.
            return (ItemArmor)new ItemArmor(314,ArmorType.Helmet,ArmorMaterial.Gold).SetKeyName(LangResources.Items.GoldHelmet).SetDontAddToPalette(true).SetTextureName("gold_helmet").SetItemCategory(ItemCategory.Helmets);
        }

        /// <summary>
        /// 创建金锁子甲
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateGoldChestPlate()
        {
            // The gold chest plate takes 315 and ItemCategory.Chestplates, the same category every
            // other chest plate here uses.
            return (ItemArmor)new ItemArmor(315,ArmorType.ChestPlate,ArmorMaterial.Gold).SetKeyName(LangResources.Items.GoldChest).SetDontAddToPalette(true).SetTextureName("gold_chest_plate").SetItemCategory(ItemCategory.Chestplates);
        }

        /// <summary>
        /// 创建金腿甲
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateGoldLeggins()
        {
            // The gold leggings take 316, with ArmorType.Leggins and ItemCategory.Leggings.
            return (ItemArmor)new ItemArmor(316,ArmorType.Leggins,ArmorMaterial.Gold).SetKeyName(LangResources.Items.GoldLegs).SetDontAddToPalette(true).SetTextureName("gold_leggins").SetItemCategory(ItemCategory.Leggings);
        }

        /// <summary>
        /// 创建金鞋
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateGoldBoots()
        {
            // The gold boots take 317, the highest armor number in this class.
            return (ItemArmor)new ItemArmor(317,ArmorType.Boots,ArmorMaterial.Gold).SetKeyName(LangResources.Items.GoldBoots).SetDontAddToPalette(true).SetTextureName("gold_boots").SetItemCategory(ItemCategory.Boots);
        }

        /// <summary>
        /// 创建铁头盔
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateIronHelmet()
        {
            // The iron armor set runs 306–309 in helmet, chest plate, leggings, boots order, with
            // ArmorMaterial.Iron.
            return (ItemArmor)new ItemArmor(306,ArmorType.Helmet,ArmorMaterial.Iron).SetKeyName(LangResources.Items.IronHelmet).SetDontAddToPalette(true).SetTextureName("iron_helmet").SetItemCategory(ItemCategory.Helmets);
        }

        /// <summary>
        /// 创建铁锁子甲
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateIronChestPlate()
        {
            // The iron chest plate takes 307 and the key IronChest.
            return (ItemArmor)new ItemArmor(307,ArmorType.ChestPlate,ArmorMaterial.Iron).SetKeyName(LangResources.Items.IronChest).SetDontAddToPalette(true).SetTextureName("iron_chest_plate").SetItemCategory(ItemCategory.Chestplates);
        }

        /// <summary>
        /// 创建铁腿甲
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateIronLeggins()
        {
            // The iron leggings take 308, and the key is IronLegs rather than a Leggins form.
            return (ItemArmor)new ItemArmor(308,ArmorType.Leggins,ArmorMaterial.Iron).SetKeyName(LangResources.Items.IronLegs).SetDontAddToPalette(true).SetTextureName("iron_leggins").SetItemCategory(ItemCategory.Leggings);
        }

        /// <summary>
        /// 创建铁鞋
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateIronBoots()
        {
            // The iron boots take 309, which ends the iron armor run.
            return (ItemArmor)new ItemArmor(309,ArmorType.Boots,ArmorMaterial.Iron).SetKeyName(LangResources.Items.IronBoots).SetDontAddToPalette(true).SetTextureName("iron_boots").SetItemCategory(ItemCategory.Boots);
        }

        /// <summary>
        /// 创建钻石头盔
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateDiamondHelmet()
        {
            // The diamond armor set passes ArmorMaterial.Diamond, whereas the diamond tool methods
            // pass ToolMaterial.Emerald.
            return (ItemArmor)new ItemArmor(310,ArmorType.Helmet,ArmorMaterial.Diamond).SetKeyName(LangResources.Items.DiamondHelmet).SetDontAddToPalette(true).SetTextureName("diamond_helmet").SetItemCategory(ItemCategory.Helmets);
        }

        /// <summary>
        /// 创建钻石锁子甲
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateDiamondChestPlate()
        {
            // The diamond chest plate takes 311, in the middle of the diamond armor run 310–313.
            return (ItemArmor)new ItemArmor(311,ArmorType.ChestPlate,ArmorMaterial.Diamond).SetKeyName(LangResources.Items.DiamondChest).SetDontAddToPalette(true).SetTextureName("diamond_chest_plate").SetItemCategory(ItemCategory.Chestplates);
        }

        /// <summary>
        /// 创建钻石腿甲
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateDiamondLeggins()
        {
            // The diamond leggings take 312, with the key DiamondLegs.
            return (ItemArmor)new ItemArmor(312,ArmorType.Leggins,ArmorMaterial.Diamond).SetKeyName(LangResources.Items.DiamondLegs).SetDontAddToPalette(true).SetTextureName("diamond_leggins").SetItemCategory(ItemCategory.Leggings);
        }

        /// <summary>
        /// 创建钻石鞋
        /// </summary>
        /// <returns></returns>
        public ItemArmor CreateDiamondBoots()
        {
            // The diamond boots take 313, one below the gold helmet's 314.
            return (ItemArmor)new ItemArmor(313,ArmorType.Boots,ArmorMaterial.Diamond).SetKeyName(LangResources.Items.DiamondBoots).SetDontAddToPalette(true).SetTextureName("diamond_boots").SetItemCategory(ItemCategory.Boots);
        }

        /// <summary>
        /// 创建皮革
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateLeatherItem()
        {
            // The method is named CreateLeatherItem, and the result is placed in
            // ItemCategory.Leather.
            return (ItemRawMaterial)new ItemRawMaterial(334).SetKeyName(LangResources.Items.Leather).SetDontAddToPalette(true).SetTextureName("leather").SetItemCategory(ItemCategory.Leather);
        }

        /// <summary>
        /// 创建种子
        /// </summary>
        /// <returns></returns>
        public ItemSeeds CreateSeeds()
        {
            // The basic seeds pass 59 as ItemSeeds' second argument. Wheat, built next, is a
            // separate ItemRawMaterial.
            return (ItemSeeds)new ItemSeeds(295,59).SetKeyName(LangResources.Items.Seeds).SetDontAddToPalette(true).SetTextureName("seeds");
        }

        /// <summary>
        /// 创建小麦
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateWheat()
        {
            // Wheat gets ItemCategory.Wheat, whereas the seeds above get no category.
            return (ItemRawMaterial)new ItemRawMaterial(296).SetKeyName(LangResources.Items.Wheat).SetDontAddToPalette(true).SetTextureName("wheat").SetItemCategory(ItemCategory.Wheat);
        }

        /// <summary>
        /// 创建南瓜种子
        /// </summary>
        /// <returns></returns>
        public ItemSeeds CreatePumpkinSeeds()
        {
            // The pumpkin seeds pass 104 as ItemSeeds' second argument, and the melon seeds pass
            // 105.
            return (ItemSeeds)new ItemSeeds(361,104).SetKeyName(LangResources.Items.PumpkinSeeds).SetDontAddToPalette(true).SetTextureName("pumpkin_seeds");
        }

        /// <summary>
        /// 创建西瓜种子
        /// </summary>
        /// <returns></returns>
        public ItemSeeds CreateMelonSeeds()
        {
            // The melon seeds chain matches the pumpkin seeds apart from the number, the second
            // argument, the key and the texture.
            return (ItemSeeds)new ItemSeeds(362,105).SetKeyName(LangResources.Items.MelonSeeds).SetDontAddToPalette(true).SetTextureName("melon_seeds");
        }

        /// <summary>
        /// 创建空桶
        /// </summary>
        /// <returns></returns>
        public ItemBucket CreateBucketEmpty()
        {
            // The empty bucket passes 0 as ItemBucket's second argument, versus 8 for water and 10
            // for lava. Only this bucket gets ItemCategory.Bucket.
            return (ItemBucket)new ItemBucket(325,0).SetKeyName(LangResources.Items.BucketEmpty).SetDontAddToPalette(true).SetTextureName("bucket").SetItemCategory(ItemCategory.Bucket);
        }

        /// <summary>
        /// 创建水桶
        /// </summary>
        /// <returns></returns>
        public ItemBucket CreateBucketWater()
        {
            // The water bucket uses the same ItemBucket class as the empty bucket, differing in
            // the second argument (8) and the missing category.
            return (ItemBucket)new ItemBucket(326,8).SetKeyName(LangResources.Items.BucketWater).SetDontAddToPalette(true).SetTextureName("water_bucket");
        }

        /// <summary>
        /// 创建熔岩桶
        /// </summary>
        /// <returns></returns>
        public ItemBucket CreateBucketLava()
        {
            // The lava bucket's fuel time of 20000 is 12.5 times coal's 1600, 100 times a wooden
            // tool's 200, and 200 times a stick's 100.
            return (ItemBucket)new ItemBucket(327,10).SetKeyName(LangResources.Items.BucketLava).SetDontAddToPalette(true).SetTextureName("lava_bucket").SetFuelTime(20000);
        }

        /// <summary>
        /// 创建牛奶桶
        /// </summary>
        /// <returns></returns>
        public ItemBucketMilk CreateBucketMilk()
        {
            // The milk bucket uses its own ItemBucketMilk class with only one constructor
            // argument, unlike ItemBucket's two.
            return (ItemBucketMilk)new ItemBucketMilk(335).SetKeyName(LangResources.Items.BucketMilk).SetDontAddToPalette(true).SetTextureName("milk_bucket");
        }

        /// <summary>
        /// 创建羽毛
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateFeather()
        {
            // The feather is a plain raw material with no category, fuel time or ingredient flag.
            return (ItemRawMaterial)new ItemRawMaterial(288).SetKeyName(LangResources.Items.Feather).SetDontAddToPalette(true).SetTextureName("feather");
        }

        /// <summary>
        /// 创建线
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateString()
        {
            // The method is named CreateString, and the key is LangResources.Items.String.
            return (ItemRawMaterial)new ItemRawMaterial(287).SetKeyName(LangResources.Items.String).SetDontAddToPalette(true).SetTextureName("string");
        }

        /// <summary>
        /// 创建传送卷轴
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateTeleportScroll()
        {
            // At 6000, the teleport scroll's number is far above every other number in this class,
            // the next highest being 436. It is a plain ItemRawMaterial.
            return (ItemRawMaterial)new ItemRawMaterial(6000).SetKeyName(LangResources.Items.TeleportScroll).SetDontAddToPalette(true).SetTextureName("teleport_scroll");
        }

        /// <summary>
        /// 创建粘土
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateClay()
        {
            // Clay uses the texture clay_item.
            return (ItemRawMaterial)new ItemRawMaterial(337).SetKeyName(LangResources.Items.Clay).SetDontAddToPalette(true).SetTextureName("clay_item");
        }

        /// <summary>
        /// 创建砖块
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateBrick()
        {
            // The brick uses the texture brick_item, and it is a raw material like clay.
            return (ItemRawMaterial)new ItemRawMaterial(336).SetKeyName(LangResources.Items.Brick).SetDontAddToPalette(true).SetTextureName("brick_item");
        }

        /// <summary>
        /// 创建骨头
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateBone()
        {
            // The bone is a plain raw material with no category.
            return (ItemRawMaterial)new ItemRawMaterial(352).SetKeyName(LangResources.Items.Bone).SetDontAddToPalette(true).SetTextureName("bone");
        }

        /// <summary>
        /// 创建烈焰粉
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateBlazePowder()
        {
            // Here SetPotionIngredient comes after SetKeyName, whereas most ingredient chains call
            // it right after the constructor. The position affects nothing only as long as these
            // setters do not depend on one another.
            return (ItemRawMaterial)new ItemRawMaterial(377).SetKeyName(LangResources.Items.BlazePowder).SetPotionIngredient(true).SetDontAddToPalette(true).SetTextureName("blaze_powder");
        }

        /// <summary>
        /// 创建碗
        /// </summary>
        /// <returns></returns>
        public ItemBowl CreateBowl()
        {
            // The bowl uses its own ItemBowl class and ItemCategory.Bowl.
            return (ItemBowl)new ItemBowl(281).SetKeyName(LangResources.Items.Bowl).SetDontAddToPalette(true).SetTextureName("bowl").SetItemCategory(ItemCategory.Bowl);
        }

        /// <summary>
        /// 创建炼药锅
        /// </summary>
        /// <returns></returns>
        public ItemCauldron CreateCauldron()
        {
            // The cauldron omits SetDontAddToPalette(true) and any category, and passes 118 as its
            // second constructor argument.
            return (ItemCauldron)new ItemCauldron(380,118).SetKeyName(LangResources.Items.Cauldron).SetTextureName("cauldron_item");
        }

        /// <summary>
        /// 创建玻璃瓶子
        /// </summary>
        /// <returns></returns>
        public ItemGlassBottle CreateGlassBottle()
        {
            // The glass bottle uses the texture bottle_empty, and the category is
            // ItemCategory.GlassBottle.
            return (ItemGlassBottle)new ItemGlassBottle(374).SetKeyName(LangResources.Items.GlassBottle).SetDontAddToPalette(true).SetTextureName("bottle_empty").SetItemCategory(ItemCategory.GlassBottle);
        }

        /// <summary>
        /// 创建药水
        /// </summary>
        /// <returns></returns>
        public ItemPotion CreatePotion()
        {
            // Unlike the other methods in this class, the potion chain sets neither a key name nor
            // a texture name. Those stay as ItemPotion itself leaves them.
            return (ItemPotion)new ItemPotion(373).SetDontAddToPalette(true).SetItemCategory(ItemCategory.Potions);
        }

        /// <summary>
        /// 创建酿造台
        /// </summary>
        /// <returns></returns>
        public ItemBrewingStand CreateBrewingStand()
        {
            // The brewing stand omits SetDontAddToPalette(true) but still gets
            // ItemCategory.BrewingStand, and passes 117 as its second argument.
            return (ItemBrewingStand)new ItemBrewingStand(379,117).SetKeyName(LangResources.Items.BrewingStand).SetTextureName("brewing_stand").SetItemCategory(ItemCategory.BrewingStand);
        }

        /// <summary>
        /// 创建地狱疣
        /// </summary>
        /// <returns></returns>
        public ItemSeeds CreateNetherWart()
        {
            // Nether wart is an ItemSeeds with second argument 115 that is also marked as a potion
            // ingredient.
            return (ItemSeeds)new ItemSeeds(372,115).SetPotionIngredient(true).SetKeyName(LangResources.Items.NetherWart).SetDontAddToPalette(true).SetTextureName("nether_wart");
        }

        /// <summary>
        /// 创建恶魂泪
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateGhastTear()
        {
            // The ghast tear is flagged as a potion ingredient but gets no
            // ItemCategory.Ingredients, unlike magma cream.
            return (ItemRawMaterial)new ItemRawMaterial(370).SetPotionIngredient(true).SetKeyName(LangResources.Items.GhastTear).SetDontAddToPalette(true).SetTextureName("ghast_tear");
        }

        /// <summary>
        /// 创建兔子脚
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateRabbitFoot()
        {
            // The rabbit foot is flagged as a potion ingredient and has no category, matching the
            // ghast tear.
            return (ItemRawMaterial)new ItemRawMaterial(414).SetPotionIngredient(true).SetKeyName(LangResources.Items.RabbitFoot).SetDontAddToPalette(true).SetTextureName("rabbit_foot");
        }

        /// <summary>
        /// 创建岩浆膏
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateMagmaCream()
        {
            // Magma cream has both the ingredient flag and ItemCategory.Ingredients.
            return (ItemRawMaterial)new ItemRawMaterial(378).SetPotionIngredient(true).SetKeyName(LangResources.Items.MagmaCream).SetDontAddToPalette(true).SetTextureName("magma_cream").SetItemCategory(ItemCategory.Ingredients);
        }

        /// <summary>
        /// 创建发酵蜘蛛眼
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateFermentedSpiderEye()
        {
            // The fermented spider eye is a plain raw material, not ItemFood like the spider eye.
            // It has both the ingredient flag and ItemCategory.Ingredients.
            return (ItemRawMaterial)new ItemRawMaterial(376).SetPotionIngredient(true).SetKeyName(LangResources.Items.FermentedSpiderEye).SetDontAddToPalette(true).SetTextureName("spider_eye_fermented").SetItemCategory(ItemCategory.Ingredients);
        }

        /// <summary>
        /// 创建金胡萝卜
        /// </summary>
        /// <returns></returns>
        public ItemFood CreateGoldenCarrot()
        {
            // The golden carrot is plain ItemFood with 3 and 0.3f, lower than the carrot's 4 and
            // 0.6f. It also carries the potion-ingredient flag.
            return (ItemFood)new ItemFood(396,3,0.3f).SetPotionIngredient(true).SetKeyName(LangResources.Items.GoldenCarrot).SetDontAddToPalette(true).SetTextureName("carrot_golden").SetItemCategory(ItemCategory.GoldenCarrot);
        }

        /// <summary>
        /// 创建晶状西瓜片
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateGlisteringMelon()
        {
            // The glistering melon is a raw material with the ingredient flag and its own
            // ItemCategory.GlisteringMelon.
            return (ItemRawMaterial)new ItemRawMaterial(382).SetPotionIngredient(true).SetKeyName(LangResources.Items.GlisteringMelon).SetDontAddToPalette(true).SetTextureName("melon_glistering").SetItemCategory(ItemCategory.GlisteringMelon);
        }

        /// <summary>
        /// 创建金粒
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateGoldNugget()
        {
            // The gold nugget's category is ItemCategory.GoldenNugget. It is not flagged as a
            // potion ingredient.
            return (ItemRawMaterial)new ItemRawMaterial(371).SetKeyName(LangResources.Items.GoldNugget).SetDontAddToPalette(true).SetTextureName("gold_nugget").SetItemCategory(ItemCategory.GoldenNugget);
        }

        /// <summary>
        /// 创建史莱姆球
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateSlimeball()
        {
            // The slimeball is a plain raw material with no category or flag.
            return (ItemRawMaterial)new ItemRawMaterial(341).SetKeyName(LangResources.Items.Slimeball).SetDontAddToPalette(true).SetTextureName("slimeball");
        }

        /// <summary>
        /// 创建红石粉
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateRedstoneDust()
        {
            // Redstone dust is flagged as a potion ingredient but has no category.
            return (ItemRawMaterial)new ItemRawMaterial(331).SetPotionIngredient(true).SetKeyName(LangResources.Items.RedstoneDust).SetDontAddToPalette(true).SetTextureName("redstone_dust");
        }

        /// <summary>
        /// 萤石粉
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateGlowstoneDust()
        {
            // Glowstone dust is flagged as a potion ingredient, the same as redstone dust.
            return (ItemRawMaterial)new ItemRawMaterial(348).SetPotionIngredient(true).SetKeyName(LangResources.Items.GlowstoneDust).SetDontAddToPalette(true).SetTextureName("glowstone_dust");
        }

        /// <summary>
        /// 创建原生鱼
        /// </summary>
        /// <returns></returns>
        public ItemFish CreateFish()
        {
            // The raw fish uses ItemFish with 2 and 0.1f and is flagged as a potion ingredient.
            return (ItemFish)new ItemFish(349,2,0.1f).SetPotionIngredient(true).SetKeyName(LangResources.Items.RawFish).SetDontAddToPalette(true).SetTextureName("fish");
        }

        /// <summary>
        /// 创建烤熟鱼
        /// </summary>
        /// <returns></returns>
        public ItemCookedFish CreateCookedFish()
        {
            // The cooked fish is a separate ItemCookedFish class with 5 and 0.6f, and no
            // ingredient flag.
            return (ItemCookedFish)new ItemCookedFish(350,5,0.6f).SetKeyName(LangResources.Items.CookedFish).SetDontAddToPalette(true).SetTextureName("cooked_fish");
        }

        /// <summary>
        /// 创建燧石
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateFlint()
        {
            // Flint is a plain raw material. The flint and steel further down is a distinct
            // ItemFlintAndSteel.
            return (ItemRawMaterial)new ItemRawMaterial(318).SetKeyName(LangResources.Items.Flint).SetDontAddToPalette(true).SetTextureName("flint");
        }

        /// <summary>
        /// 创建烈焰棒
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateBlazeRod()
        {
            // The blaze rod gets ItemCategory.Ingredients but no SetPotionIngredient(true). Blaze
            // powder is the reverse, with the flag but no category.
            return (ItemRawMaterial)new ItemRawMaterial(369).SetKeyName(LangResources.Items.BlazeRod).SetDontAddToPalette(true).SetTextureName("blaze_rod").SetItemCategory(ItemCategory.Ingredients);
        }

        /// <summary>
        /// 创建打火器
        /// </summary>
        /// <returns></returns>
        public ItemFlintAndSteel CreateFlintAndSteel()
        {
            // The flint and steel uses its own class and ItemCategory.FlintAndSteel.
            return (ItemFlintAndSteel)new ItemFlintAndSteel(259).SetKeyName(LangResources.Items.FlintAndSteel).SetDontAddToPalette(true).SetTextureName("flint_and_steel").SetItemCategory(ItemCategory.FlintAndSteel);
        }

        /// <summary>
        /// 创建火药
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateGunpowder()
        {
            // Gunpowder is in ItemCategory.Ingredients without the potion-ingredient flag, like
            // the blaze rod.
            return (ItemRawMaterial)new ItemRawMaterial(289).SetKeyName(LangResources.Items.Gunpowder).SetDontAddToPalette(true).SetTextureName("gunpowder").SetItemCategory(ItemCategory.Ingredients);
        }

        /// <summary>
        /// 创建糖
        /// </summary>
        /// <returns></returns>
        public ItemRawMaterial CreateSugar()
        {
            // Sugar, like blaze powder, calls SetPotionIngredient after SetKeyName rather than
            // straight after the constructor.
            return (ItemRawMaterial)new ItemRawMaterial(353).SetKeyName(LangResources.Items.Sugar).SetPotionIngredient(true).SetDontAddToPalette(true).SetTextureName("sugar");
        }
    }
}
