/*
 * Declares the craft window view contract and a tutorial variant of it. The window raises events
 * for craft button, group button and recipe clicks, and reports its selected craft group. It is
 * filled from a dictionary of recipe view models keyed by item category, plus a list of craft
 * button models.
 */
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.View.Shared.ToolButton;
using System;
using System.Collections.Generic;
using Uniject;

namespace Planet.View.Game.Toolbox.CraftWindow
{
	public interface ICraftWindowView : IToolboxViewBase
	{
        event Action<IRecipe> CraftButtonClicked;

        CraftGroup SelectedCraftGroup { get; }
        ITransform CraftButton { get; }

        ITransform GetCraftGroupButton(CraftGroup craftGroup);
        event Action<CraftGroup> CraftTypeButtonClicked;
        event Action<IRecipe> RecipeListItemClicked;

        void EnableCraftButton();
        /// <summary>
        /// Initialize also takes the tool buttons; InitializeRecipesList, SetRecipesList and
        /// UpdateView take the same dictionary type.
        /// </summary>
        void Initialize(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> model, IToolButton[] toolButtons);
        void ShowArmorCraftButton(bool isShow);
        void ShowFoodCraftButton(bool isShow);
        void InitializeRecipesList(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> craftRecipesListViewModels);
        void SetRecipesList(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> model);
        void UpdateCraftButton(IList<ICraftButtonViewModel> craftButtonModel);
        void UpdateView(IList<ICraftButtonViewModel> craftButtonModel, IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> craftRecipesListViewModel);
    }

    /// <summary>
    /// The tutorial variant adds a current recipe setter and the transform of that recipe.
    /// </summary>
    public interface ITutorialCraftWindowView : ICraftWindowView {
        ITransform CurrentRecipeTransform { get; }

        void SetCurrentRecipe(IRecipe recipe);
    }
}
