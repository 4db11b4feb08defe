using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.StatusEffects;
using protocol;
using Uniject.Interface;
using Xunit;

namespace Planet.Tests
{
    public class CraftInventoryTests
    {
        private const short PlanksId = 5;
        private const short WorkbenchId = 58;

        /// <summary>
        /// Hands the craft service a fixed list of recipes.
        /// </summary>
        private sealed class ListRecipeFactory : IRecipeFactory
        {
            private readonly List<IRecipe> _recipes;

            public ListRecipeFactory(params IRecipe[] recipes)
            {
                _recipes = new List<IRecipe>(recipes);
            }

            public List<IRecipe> CreateRecipes()
            {
                return _recipes;
            }

            public List<IRecipe> CreateFurnaceRecipes()
            {
                return new List<IRecipe>();
            }

            public IList<IReleasable> Release()
            {
                return null;
            }
        }

        private static SurvivalInventoryController CreateInventory(params ItemStack[] stacks)
        {
            var controller = new SurvivalInventoryController(new InventorySurvival());
            controller.Init(new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, stacks);
            return controller;
        }

        /// <summary>
        /// Crafts through the service the way the craft window does: only a recipe the inventory
        /// can pay for is sent on; returns the recipe id sent, or -1.
        /// </summary>
        private static int TryCraft(IPlayerInventoryController inventory, IRecipe recipe)
        {
            var service = new CraftRecipesService(new ListRecipeFactory(recipe));
            var crafted = -1;
            service.CraftRecipe += id => crafted = id;
            var found = service.GetRecipeByItemId(recipe.CraftingResult.Item.Id);
            if (found.CanBeCrafted(inventory))
            {
                service.Craft(found);
            }

            return crafted;
        }

        [Fact]
        public void CraftingNeedsEveryIngredientInTheInventory()
        {
            var planks = new ItemRawMaterial(PlanksId);
            var workbench = new ItemRawMaterial(WorkbenchId);
            var recipe = new Recipe(new ItemStack(workbench), CraftGroup.Block, CraftingTool.Inventory, "CraftRecipe",
                12, false, ItemCategory.StubBlocks, new ItemStack(planks, 4));

            // Four planks spread over two slots are enough.
            var enough = CreateInventory(new ItemStack(planks, 3), null, new ItemStack(planks, 1));
            Assert.Equal(12, TryCraft(enough, recipe));

            // Three planks are one short, so nothing is crafted.
            var tooFew = CreateInventory(new ItemStack(planks, 3));
            Assert.Equal(-1, TryCraft(tooFew, recipe));
        }

        [Fact]
        public void MovingAStackEmptiesTheSourceSlotAndFillsTheTarget()
        {
            var planks = new ItemRawMaterial(PlanksId);
            var chestPlate = new ItemArmor(307, ArmorType.ChestPlate, ArmorMaterial.Iron);
            var inventory = CreateInventory(new ItemStack(planks, 10), new ItemStack(chestPlate));
            var changes = new List<int>();
            inventory.Inventory.InventorySlotChanged += (stack, slot) => changes.Add(slot);

            // The server reports a move of the planks from slot 0 to slot 20.
            var moved = inventory.Inventory.MainInventory[0];
            inventory.UpdateInventorySlot(null, 0);
            inventory.UpdateInventorySlot(moved, 20);

            Assert.Null(inventory.Inventory.MainInventory[0]);
            Assert.Same(moved, inventory.Inventory.MainInventory[20]);
            Assert.Equal(10, inventory.GetItemCount(PlanksId));
            Assert.Equal(new[] { 0, 20 }, changes);

            // Slots past the main inventory are the armor slots: the chest plate worn in slot 37
            // adds its armor points.
            Assert.Equal(0, inventory.TotalArmorValue);
            var plate = inventory.Inventory.MainInventory[1];
            inventory.UpdateInventorySlot(null, 1);
            inventory.UpdateInventorySlot(plate, InventorySurvival.MaxSurvivalInventorySize + (int)ArmorType.ChestPlate);

            Assert.True(inventory.IsArmorSlot(37));
            Assert.Same(plate, inventory.Inventory.ArmorInventory[(int)ArmorType.ChestPlate]);
            Assert.Equal(6, inventory.TotalArmorValue);
        }

        [Fact]
        public void AStatusEffectRunsOutAfterItsTicks()
        {
            // Reported at tick 1000 with 100 ticks (five seconds) left.
            var effect = new StatusEffect(1, 100, pStatusEffectType.POISON, 1000);
            Assert.False(effect.Positive);
            Assert.Equal("0:05", effect.Time);

            effect.CurrentTicks = 1060;
            Assert.Equal("0:02", effect.Time);

            effect.CurrentTicks = 1100;
            Assert.Equal("0:00", effect.Time);

            // Past its end the time left stays at zero.
            effect.CurrentTicks = 1500;
            Assert.Equal(0, effect.TicksRemaining);
            Assert.Equal("0:00", effect.Time);
        }
    }
}
