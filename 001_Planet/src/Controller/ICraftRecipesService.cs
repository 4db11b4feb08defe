/*
 * Declares releasable access to craft recipes, either as the simple or full list, filtered by
 * recipe type, or looked up by recipe id or item id. It also declares a Craft call and an event
 * that carries an int.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Craft;
using Uniject.Interface;

namespace Planet.Controller
{
    public interface ICraftRecipesService : IReleasable
    {
        List<IRecipe> SimpleRecipes { get; }
        List<IRecipe> AllRecipes { get; }
        void Craft(IRecipe recipe);

        List<IRecipe> GetRecipes(CraftRecipeType recipeType);
        IRecipe GetRecipeById(int recipeId);
        event Action<int> CraftRecipe;

        IRecipe GetRecipeByItemId(int itemId);
    }
}
