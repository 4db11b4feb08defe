/*
 * Holds one recipe with its craftability and item count. InitModel sets all three and can be
 * called again to refresh them in place.
 */
using Planet.Model.Craft;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
	internal class CraftRecipesListViewModel : ICraftRecipesListViewModel
	{
		public CraftRecipesListViewModel()
		{
		}

		public bool CanBeCrafted { get; private set; }

		public int Count { get; private set; }

		public IRecipe Recipe { get; private set; }

		public void InitModel(IRecipe recipe, bool canBeCrafted, int itemCount)
		{
			Count = itemCount;
			CanBeCrafted = canBeCrafted;
			Recipe = recipe;
		}
	}
}
