/*
 * Creates the view models for crafting windows and list windows. Craft models are resolved through
 * the Ninject kernel and filled with counts from the player's inventory controller. List window
 * models are constructed directly. The recipe dictionary it returns can later be passed back to
 * UpdateCraftRecipesListViewModel to refresh it after the inventory changes.
 */
using Ninject;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Options;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Service.EntityPool;
using System.Collections.Generic;
using System.Linq;
using Planet.View.Entity;

namespace Planet.Model.View
{
	public class ViewModelFactory : IViewModelFactory
	{
		private readonly IKernel _kernel;
		private readonly IPlayerController _playerController;

		public ViewModelFactory(IKernel kernel, IPlayerController playerController)
		{
			_kernel = kernel;
			_playerController = playerController;
		}

		public IList<ICraftButtonViewModel> CreateCraftButtonModel(IRecipe recipe)
		{
			List<ICraftButtonViewModel> list = new List<ICraftButtonViewModel>();
			foreach (Map.Item.ItemStack itemStack in recipe.Components)
			{
				// Counts how many of this component the player holds, passing the recipe's
				// CheckMetadata setting through.
				int itemCount = _playerController.InventoryController.GetItemCount(itemStack.Item.Id, itemStack.ItemDamage, recipe.CheckMetadata);
				ICraftButtonViewModel model = _kernel.Get<ICraftButtonViewModel>();
				model.InitModel(itemStack, itemCount);
				list.Add(model);
			}

			return list;
		}

		public IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> CreateCraftRecipesListViewModel(IList<IRecipe> list, CraftGroup craftGroup)
		{
			Dictionary<ItemCategory, List<ICraftRecipesListViewModel>> dictionary = new Dictionary<ItemCategory, List<ICraftRecipesListViewModel>>();
			foreach (IRecipe el in list)
			{
				if (el.CraftGroup != craftGroup)
				{
					continue;
				}

				ICraftRecipesListViewModel model = _kernel.Get<ICraftRecipesListViewModel>();
				// Counts the player's stock of the crafted result. It always passes true here,
				// unlike the component count in CreateCraftButtonModel.
				int itemCount = _playerController.InventoryController.GetItemCount(el.CraftingResult.Item.Id, el.CraftingResult.ItemDamage, true);
				model.InitModel(el, el.CanBeCrafted(_playerController.InventoryController), itemCount);
				if (dictionary.ContainsKey(el.ItemCategory))
				{
					// Craftable recipes go to the front and the others to the end, so craftable
					// ones come out in reverse input order. For example, A (not craftable), then B
					// and C (craftable) give [A], then [B, A], then [C, B, A].
					if (model.CanBeCrafted)
					{
						dictionary[el.ItemCategory].Insert(0, model);
					}
					else
					{
						dictionary[el.ItemCategory].Add(model);
					}
				}
				else
				{
					dictionary.Add(el.ItemCategory, new List<ICraftRecipesListViewModel> { model });
				}
			}


			// Categories holding at least one craftable recipe are ordered before the rest, since
			// descending order puts true before false.
			return dictionary
				.OrderByDescending(x => x.Value.Any(y => y.CanBeCrafted))
				.ToDictionary(z => z.Key, c => c.Value);
		}

		public IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> UpdateCraftRecipesListViewModel(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> model)
		{
			// Refreshes each model in place without reordering categories or recipes, and returns
			// the same dictionary it was given.
			foreach (KeyValuePair<ItemCategory, List<ICraftRecipesListViewModel>> kvp in model)
			{
				foreach (ICraftRecipesListViewModel item in kvp.Value)
				{
					IRecipe recipe = item.Recipe;
					int itemCount = _playerController.InventoryController.GetItemCount(recipe.CraftingResult.Item.Id, recipe.CraftingResult.ItemDamage, true);
					item.InitModel(recipe, recipe.CanBeCrafted(_playerController.InventoryController), itemCount);
				}
			}

			return model;
		}

		public IPlayersListWindowViewModel CreatePlayersListWindowViewModel(IEntityPoolService entityPoolService, long playerId, string playerName, int skin)
		{
			PlayersListWindowViewModel model = new PlayersListWindowViewModel(entityPoolService.EntitiesPool);
			// Reset is not called here, so Items returns an empty list until the caller resets the
			// model.
			model.InitializeModel(playerId, playerName, skin);

			return model;
		}

		public IRentedChunksListWindowViewModel CreateRentedChunksListWindowViewModel(List<IRentedChunk> rentedChunks)
		{
			return new RentedChunksListWindowViewModel(rentedChunks);
		}
	}
}
