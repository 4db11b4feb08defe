/*
 * Declares one check: whether an item stack counts as a brewing source.
 */
using Planet.Model.Map.Item;

namespace Planet.Controller
{
    public interface IBrewingRecipesService
    {
        bool ItemIsSource(ItemStack itemStack);
    }
}
