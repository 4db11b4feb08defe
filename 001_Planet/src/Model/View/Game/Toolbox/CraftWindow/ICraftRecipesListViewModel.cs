using Planet.Model.Craft;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
	/// <summary>
	/// One row of the craft recipes list: the recipe, whether the player can craft it now and how
	/// many of its result the player already holds.
	/// </summary>
	public interface ICraftRecipesListViewModel
	{
		bool CanBeCrafted { get; }

		int Count { get; }

		IRecipe Recipe { get; }

		void InitModel(IRecipe recipe, bool canBeCrafted, int itemCount);
	}
}
