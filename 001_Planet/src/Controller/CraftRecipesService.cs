/*
 * Holds the crafting recipes that the recipe factory produces once, at construction. Every recipe
 * goes in one list, and those not needing a workbench also go in a second. Recipes can be looked
 * up by recipe id or by result item id. Crafting raises the CraftRecipe event with the recipe id
 * and changes no state here. Release empties both lists, drops event subscribers and hands the
 * factory back to the caller to release.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Craft;
using Uniject.Interface;

#pragma warning disable 67

namespace Planet.Controller
{
    public class CraftRecipesService : ICraftRecipesService, IReleasable
    {
        private readonly IRecipeFactory _recipeFactory;

        public CraftRecipesService(IRecipeFactory recipeFactory)
        {
            _recipeFactory = recipeFactory;
            InitRecipes();
        }

        private readonly List<IRecipe> _allRecipes = new List<IRecipe>();
        /// <summary>
        /// Subset of _allRecipes in the same order; the same recipe objects appear in both lists.
        /// </summary>
        private readonly List<IRecipe> _simpleRecipes = new List<IRecipe>();

        private void InitRecipes()
        {
            List<IRecipe> recipes = _recipeFactory.CreateRecipes();

            for (int index = 0; index < recipes.Count; index++)
            {
                _allRecipes.Add(recipes[index]);
                if (!recipes[index].RequiresWorkbench)
                    _simpleRecipes.Add(recipes[index]);
            }
        }

        public List<IRecipe> SimpleRecipes
        {
            get { return _simpleRecipes; }
        }

        public List<IRecipe> AllRecipes
        {
            get { return _allRecipes; }
        }

        public void Craft(IRecipe recipe)
        {
            OnCraftRecipe(recipe.RecipeId);
        }

        private void OnCraftRecipe(int recipeId)
        {
            if (CraftRecipe != null)
            {
                CraftRecipe(recipeId);
            }
        }

        /// <summary>
        /// Linear scan returning the first recipe with a matching id, or null when none matches;
        /// after Release the lists are empty and the result is always null.
        /// </summary>
        public IRecipe GetRecipeById(int recipeId)
        {
            for (int index = 0; index < _allRecipes.Count; index++)
            {
                IRecipe recipe = _allRecipes[index];
                if (recipe.RecipeId == recipeId)
                    return recipe;
            }
            return null;
        }

        /// <summary>
        /// The first match by result item id wins, so when several recipes yield the same item only
        /// the earliest from the factory is returned.
        /// </summary>
        public IRecipe GetRecipeByItemId(int itemId)
        {
            for (int index = 0; index < _allRecipes.Count; index++)
            {
                IRecipe recipe = _allRecipes[index];
                if (recipe.CraftingResult.Item.Id == itemId)
                    return recipe;
            }
            return null;
        }

        public List<IRecipe> GetRecipes(CraftRecipeType recipeType)
        {
            switch (recipeType)
            {
                case CraftRecipeType.Simple:
                    return SimpleRecipes;
                case CraftRecipeType.All:
                    return AllRecipes;
                default:
                    throw new ArgumentOutOfRangeException("recipeType");
            }
        }

        public event Action<int> CraftRecipe;

        /// <summary>
        /// The properties hand out these same list instances, so callers still holding them see
        /// them emptied.
        /// </summary>
        public IList<IReleasable> Release()
        {
            CraftRecipe = null;
            SimpleRecipes.Clear();
            AllRecipes.Clear();
            var childReleasables = new List<IReleasable>();
            childReleasables.Add(_recipeFactory);

            return childReleasables;
        }
    }
}
