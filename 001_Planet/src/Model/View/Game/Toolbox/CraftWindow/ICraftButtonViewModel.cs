using Planet.Model.Map.Item;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
	/// <summary>
	/// One ingredient shown on the craft button: the stack the recipe needs and how many of that
	/// item the player holds.
	/// </summary>
	public interface ICraftButtonViewModel
	{
		int Count { get; }

		ItemStack ItemStack { get; }

		void InitModel(ItemStack itemStack, int count);
	}
}
