/*
 * Indexes furnace recipes from the factory by their first component stack and answers furnace slot
 * questions: whether a stack can be smelted, what it smelts into and whether it burns as fuel.
 * Matching compares only item ids unless a recipe checks metadata; then the component's
 * IsItemEqual decides. Lookups scan every entry rather than using the key, so when several recipes
 * match, the one the dictionary enumerates first wins. Release clears the recipes and returns the
 * factory for release.
 */
using System.Collections.Generic;
using Planet.Model.Craft;
using Planet.Model.Map.Item;
using Uniject.Interface;

namespace Planet.Controller
{
    public class FurnaceRecipesService : IFurnaceRecipesService, IReleasable
    {
        private readonly IRecipeFactory _recipeFactory;
        /// <summary>
        /// The key is each recipe's first component, and the value's Components[0] is that same
        /// stack.
        /// </summary>
        private readonly Dictionary<ItemStack, IRecipe> _smeltingList = new Dictionary<ItemStack, IRecipe>();

        /// <summary>
        /// Item ids of first components whose recipes check metadata.
        /// </summary>
        private readonly HashSet<short> _requiredMetadataRecipesId = new HashSet<short>();

        public FurnaceRecipesService(IRecipeFactory recipeFactory)
        {
            _recipeFactory = recipeFactory;
            InitFurnaceRecipes();
        }

        private bool CheckSourceSlot(ItemStack itemStack)
        {
            foreach (var keyValuePair in _smeltingList)
            {
                if (!keyValuePair.Value.CheckMetadata && keyValuePair.Value.Components[0].Item.Id == itemStack.Item.Id)
                    return true;
                if (keyValuePair.Value.CheckMetadata && keyValuePair.Value.Components[0].IsItemEqual(itemStack))
                    return true;
            }
            return false;
        }

        private void InitFurnaceRecipes()
        {
            List<IRecipe> recipes = _recipeFactory.CreateFurnaceRecipes();

            for (int index = 0; index < recipes.Count; index++)
            {
                IRecipe recipe = recipes[index];
                if (recipe.CheckMetadata)
                    _requiredMetadataRecipesId.Add(recipe.Components[0].Item.Id);
                // Dictionary.Add throws if two recipes have first component stacks that are equal
                // under ItemStack's equality.
                _smeltingList.Add(recipe.Components[0], recipe);
            }
        }

        public string GetDescriptionRecipe(short resultItemId)
        {
            foreach (var stack in _smeltingList.Keys)
            {
                if (_smeltingList[stack].CraftingResult.Item.Id == resultItemId)
                    return _smeltingList[stack].Description;
            }
            // Returns an empty string, not null, when no recipe produces the item.
            return string.Empty;
        }

        public ItemStack GetSmeltingResult(ItemStack itemStack)
        {
            // A null input and a stack with no matching recipe both give null.
            IRecipe recipe = GetSmeltingRecipe(itemStack);
            return recipe == null ? null : recipe.CraftingResult;
        }

        public IRecipe GetSmeltingRecipe(ItemStack itemStack)
        {
            if (itemStack == null)
            {
                return null;
            }
            foreach (var keyValuePair in _smeltingList)
            {
                if (!keyValuePair.Value.CheckMetadata && keyValuePair.Value.Components[0].Item.Id == itemStack.Item.Id)
                    return keyValuePair.Value;
                if (keyValuePair.Value.CheckMetadata && keyValuePair.Value.Components[0].IsItemEqual(itemStack))
                    return keyValuePair.Value;
            }
            return null;
        }

        public bool ItemIsSource(ItemStack itemStack)
        {
            return itemStack == null ? false : CheckSourceSlot(itemStack);
        }

        public int GetItemBurnTime(ItemStack itemStack)
        {
            // Burn time comes straight from the item's FuelTime. A null stack burns for 0, so
            // ItemIsFuel treats it as non-fuel.
            return itemStack == null ? 0 : itemStack.Item.FuelTime;
        }

        public bool ItemIsFuel(ItemStack itemStack)
        {
            return GetItemBurnTime(itemStack) > 0;
        }

        public IList<IReleasable> Release()
        {
            _smeltingList.Clear();
            var childReleasables = new List<IReleasable>();
            childReleasables.Add(_recipeFactory);
            return childReleasables;
        }
    }
}
