/*
 * Brewing recipe service whose constructor runs recipe setup and whose ItemIsSource reports every
 * item stack, null included, as a source.
 */
using Planet.Model.Craft;
using Planet.Model.Map.Item;

namespace Planet.Controller
{
    public class BrewingRecipesService : IBrewingRecipesService
    {
        public BrewingRecipesService()
        {
            InitBrewingRecipes();
        }

        public bool ItemIsSource(ItemStack itemStack)
        {
            return true;
        }

        protected void InitBrewingRecipes()
        {
        }
    }
}
