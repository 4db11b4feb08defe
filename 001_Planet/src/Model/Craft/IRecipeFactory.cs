/*
 * Releasable factory returning crafting recipe lists and furnace recipe lists separately.
 */
using System.Collections.Generic;
using Uniject.Interface;

namespace Planet.Model.Craft {
    public interface IRecipeFactory : IReleasable {
        List<IRecipe> CreateRecipes();
        List<IRecipe> CreateFurnaceRecipes();
    }
}
