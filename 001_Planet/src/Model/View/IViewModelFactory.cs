/*
 * Builds view models for crafting, the players list and the rented chunks list. Recipe lists come
 * back as a dictionary grouped by ItemCategory. UpdateCraftRecipesListViewModel takes and returns
 * a dictionary of that same shape, so the result of CreateCraftRecipesListViewModel can be passed
 * back through it.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Options;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Service.EntityPool;

namespace Planet.Model.View
{
    public interface IViewModelFactory
    {
        /// <summary>
        /// Returns a list, so one recipe can yield several craft buttons.
        /// </summary>
        IList<ICraftButtonViewModel> CreateCraftButtonModel(IRecipe recipe);

        IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> CreateCraftRecipesListViewModel(
            IList<IRecipe> list, CraftGroup craftGroup);

        /// <summary>
        /// The players list model is built from the entity pool service plus the local player's id,
        /// name and skin.
        /// </summary>
        IPlayersListWindowViewModel CreatePlayersListWindowViewModel(IEntityPoolService entityPoolService,
            long playerId, string playerName, int skin);

        IRentedChunksListWindowViewModel CreateRentedChunksListWindowViewModel(List<IRentedChunk> rentedChunks);

        IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> UpdateCraftRecipesListViewModel(
            IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> model);
    }
}
