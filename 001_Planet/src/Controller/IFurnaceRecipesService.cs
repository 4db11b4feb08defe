/*
 * Declares releasable furnace lookups on item stacks: whether a stack is a source or a fuel, its
 * smelting recipe and result, and a recipe description looked up by result item id.
 */
using Planet.Model.Craft;
using Planet.Model.Map.Item;
using Uniject.Interface;

namespace Planet.Controller
{
    public interface IFurnaceRecipesService : IReleasable
    {
        string GetDescriptionRecipe(short resultItemId);

        bool ItemIsSource(ItemStack itemStack);

        IRecipe GetSmeltingRecipe(ItemStack itemStack);

        ItemStack GetSmeltingResult(ItemStack itemStack);


        bool ItemIsFuel(ItemStack itemStack);
    }
}
