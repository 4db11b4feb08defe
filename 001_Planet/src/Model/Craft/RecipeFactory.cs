/*
 * Turns recipe data from the setup protocol settings into Recipe objects. CreateRecipes and
 * CreateFurnaceRecipes each walk their list and build item stacks through the item stack factory.
 * They drop any recipe that ValidateItemStack rejects and wrap the rest in Recipe instances.
 * Validation checks that items are known and have valid metadata, and that the localization key
 * Recipe will later read exists. Nothing is cached, so every call rebuilds its list from the
 * settings.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.Tools;
using protocol;

namespace Planet.Model.Craft
{
    public class RecipeFactory : IRecipeFactory, Uniject.Interface.IReleasable
    {
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly IItemStackFactory _itemStackFactory;
        private readonly IItemSet _itemSet;

        /// <summary>
        /// These prefixes must match the ones passed to Recipe, because validation checks for
        /// exactly the key that the recipe's Description will ask for.
        /// </summary>
        private const string CraftDescriptionPrefix = "CraftRecipe";
        private const string FurnaceDescriptionPrefix = "FurnaceRecipe";

        public RecipeFactory(ISetupProtocolSettings setupProtocolSettings, IItemStackFactory itemStackFactory, IItemSet itemSet)
        {
            _setupProtocolSettings = setupProtocolSettings;
            _itemStackFactory = itemStackFactory;
            _itemSet = itemSet;
        }

        public List<IRecipe> CreateRecipes()
        {
            var recipes = new List<IRecipe>();
            // Recipes come back in settings order, minus those rejected by validation or whose
            // item-set lookup throws.
            for (var i = 0; i < _setupProtocolSettings.CraftRecipes.Count; i++)
            {
                var craftingRecipe = _setupProtocolSettings.CraftRecipes[i];

                var resultItem = craftingRecipe.result;

                var ingredients = craftingRecipe.ingredients;

                var componentsStack = new ItemStack[ingredients.Count];

                for (var j = 0; j < ingredients.Count; j++)
                {
                    // Sizes are cast to byte. In an unchecked context only the low eight bits
                    // survive, so a size of 300 becomes 44.
                    componentsStack[j] = _itemStackFactory.CreateItemStack(ingredients[j].item.type,
                        (byte)ingredients[j].size, ingredients[j].item.metadata);
                }
                var resultItemStack = _itemStackFactory.CreateItemStack(resultItem.item.type, (byte)resultItem.size, resultItem.item.metadata);
                // Validation runs before the category is mapped, so a rejected recipe costs no
                // further work. Passing false means the CraftRecipe prefix is the one checked for
                // localization.
                if (!ValidateItemStack(resultItemStack, false, componentsStack)) continue;
                CraftGroup craftGroup;
                // Any category value not listed falls back to Other, the same as OTHER.
                switch (craftingRecipe.category)
                {
                    case pCraftingRecipeCategory.BLOCK:
                        craftGroup = CraftGroup.Block;
                        break;
                    case pCraftingRecipeCategory.TOOL:
                        craftGroup = CraftGroup.Tool;
                        break;
                    case pCraftingRecipeCategory.ARMOR:
                        craftGroup = CraftGroup.Armor;
                        break;
                    case pCraftingRecipeCategory.FOOD:
                        craftGroup = CraftGroup.Food;
                        break;
                    case pCraftingRecipeCategory.OTHER:
                        craftGroup = CraftGroup.Other;
                        break;
                    default:
                        craftGroup = CraftGroup.Other;
                        break;
                }
                try
                {
                    // The item-set lookup is inside the try, so if it throws, the catch logs the
                    // result type and drops only this recipe while the loop goes on.
                    var itemCategory = _itemSet[resultItem.item.type].ItemCategory;
                    // Recipes that don't need a workbench get the Furnace tool, so
                    // RequiresWorkbench is false for them.
                    recipes.Add(new Recipe(
                        resultItemStack,
                        craftGroup,
                        craftingRecipe.requires_workbench ? CraftingTool.Workbench : CraftingTool.Furnace,
                        CraftDescriptionPrefix,
                        craftingRecipe.id,
                        craftingRecipe.check_metadata,
                        itemCategory,
                        componentsStack
                        ));
                }
                catch (Exception ex)
                {
                    SLogger.LogError(string.Format(ex.Message + " [result.item_type: {0}] ", resultItem.item.type));
                }
            }
            return recipes;
        }

        public List<IRecipe> CreateFurnaceRecipes()
        {
            var recipes = new List<IRecipe>();
            for (var i = 0; i < _setupProtocolSettings.FurnaceRecipes.Count; i++)
            {
                var furnaceRecipe = _setupProtocolSettings.FurnaceRecipes[i];
                var resultItem = furnaceRecipe.result;
                var ingredientItem = furnaceRecipe.ingredient;
                // Furnace stacks always use size 1 and metadata 0, whatever the protocol data
                // holds. ingredient_requires_metadata only sets the recipe's CheckMetadata flag.
                var resultStack = _itemStackFactory.CreateItemStack(resultItem.type, 1, 0);
                var ingredientStack = _itemStackFactory.CreateItemStack(ingredientItem.type, 1, 0);
                if (!ValidateItemStack(resultStack, true, ingredientStack)) continue;
                // This uses the short Recipe constructor, so furnace recipes get id -1, no group
                // and the StubBlocks category.
                recipes.Add(new Recipe(resultStack, FurnaceDescriptionPrefix, furnaceRecipe.ingredient_requires_metadata, ingredientStack));
            }
            return recipes;
        }

        private bool ValidateItemStack(ItemStack itemStack, bool isFurnaceRecipe, params ItemStack[] components)
        {
            // UnknownItem results are dropped without any log, unlike metadata and localization
            // failures.
            if (itemStack.Item is UnknownItem) return false;
            if (!itemStack.Item.IsValidMetadata(itemStack.ItemDamage))
            {
                SLogger.LogWarning(SLogger.LogComponents.Blocks, "Item metadata not found. Item: " + itemStack.ItemName + "; metadata: " + itemStack.ItemDamage);
                return false;
            }

            // check localization
            if (!LanguageWrapper.Exist((isFurnaceRecipe ? FurnaceDescriptionPrefix : CraftDescriptionPrefix) + "_" + itemStack.Item.Id, "Recipes"))
            {
                // The checked key is the same prefix_id text that Recipe builds for Description,
                // for example FurnaceRecipe_5 for a furnace result with id 5.
                SLogger.LogError("Missing localization for: " + (isFurnaceRecipe ? FurnaceDescriptionPrefix : CraftDescriptionPrefix) + "_" + itemStack.Item.Id);
                return false;
            }

            // Components are checked only once the result has passed, and the first unknown or
            // invalid component rejects the whole recipe.
            for (var i = 0; i < components.Length; i++)
            {
                if (components[i].Item is UnknownItem) return false;
                if (!components[i].Item.IsValidMetadata(components[i].ItemDamage))
                {
                    SLogger.LogWarning(SLogger.LogComponents.Blocks, "Item metadata not found. Item: " + components[i].ItemName + "; metadata: " + components[i].ItemDamage);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// There is nothing to release, so this returns null rather than a list, and callers must
        /// accept null.
        /// </summary>
        public IList<Uniject.Interface.IReleasable> Release()
        {
            return null;
        }
    }
}
