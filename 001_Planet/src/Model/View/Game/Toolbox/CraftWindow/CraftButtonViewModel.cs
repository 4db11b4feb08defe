/*
 * Holds one recipe component's item stack and the count passed to InitModel, which is the only way
 * to set them.
 */
using Planet.Model.Craft;
using Planet.Model.Map.Item;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
	internal class CraftButtonViewModel : ICraftButtonViewModel
	{
		public CraftButtonViewModel()
		{
		}

		public int Count { get; private set; }

		public ItemStack ItemStack { get; private set; }

		public void InitModel(ItemStack itemStack, int count)
		{
			Count = count;
			ItemStack = itemStack;
		}
	}
}
