/*
 * Runs the crafting window. It picks a recipe set by CraftRecipeType, builds category-grouped list
 * view models for the chosen craft group, tracks the recipe the player selected, and crafts it
 * when the craft button is pressed. The last list model built is cached so later updates can
 * refresh availability without rebuilding it. Initialize builds the view from whatever recipe set
 * is held at that moment, which is the simple recipes until Show first calls SetRecipe. A
 * workbench counts as open only when the recipe type is All.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow {
    using System.Collections.Generic;
    using Controller.Shared.AdsTools;
    using Entity;
    using Enums;
    using View;
    using View.Factory;
    using View.Game.Toolbox.CraftWindow;
    using View.Shared.ToolButton;
    using Model.Craft;
    using Model.Inventory;
    using Model.View;
    using Model.View.Game.Toolbox.CraftWindow;
    using Uniject.Interface;

    public class CraftWindowController : ToolboxWindowController, ICraftWindowController {
        private readonly ICraftRecipesService _craftRecipesService;
        private readonly IPlayerController _playerController;
        private readonly IToolButtonFactory _toolButtonFactory;
        private readonly IViewModelFactory _viewModelFactory;
        /// <summary>
        /// Holds whatever CreateCraftRecipesListViewModel built last. UpdateView and the craft
        /// handler pass it back to the factory to refresh it.
        /// </summary>
        private IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> _craftRecipesListViewModel;
        private CraftRecipeType _craftRecipeType;
        /// <summary>
        /// Set only by recipe-list clicks. It stays null until the player picks a recipe, which
        /// keeps UpdateView from building craft button models.
        /// </summary>
        private IRecipe _currentRecipe;
        private List<IRecipe> _recipes;
        private ICraftWindowView _view;

        public CraftWindowController(
            ICraftWindowView view, 
            IViewStack viewStack, 
            ICraftRecipesService craftRecipesService, 
            IViewModelFactory viewModelFactory, 
            IPlayerController playerController,
            IToolButtonFactory toolButtonFactory,
            IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController)
            {
            _view = view;
            _craftRecipesService = craftRecipesService;
            _viewModelFactory = viewModelFactory;
            _playerController = playerController;
            _toolButtonFactory = toolButtonFactory;
            _view.CraftButtonClicked += ViewOnCraftButtonClicked;
            _view.CraftTypeButtonClicked += ViewOnCraftTypeButtonClicked;
            _view.RecipeListItemClicked += ViewOnRecipeListItemClicked;
            // The default recipe set before any Show call, used if Initialize runs first.
            _recipes = _craftRecipesService.SimpleRecipes;
        }
        public bool WorkbenchIsOpen {
            get { return _craftRecipeType == CraftRecipeType.All; }
        }
        public void Show(CraftRecipeType craftRecipeType) {
            // SetRecipe must come before the list is built; otherwise the list would show the
            // previous recipe set.
            SetRecipe(craftRecipeType);
            ShowView(true);
            IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> recipesListViewModel =
                CreateCraftRecipesListViewModel(_recipes, CraftGroup.Block);

            _view.SetRecipesList(recipesListViewModel);
            // Armor and food craft buttons are hidden only for the Simple recipe type and shown
            // for every other type.
            _view.ShowArmorCraftButton(!(craftRecipeType == CraftRecipeType.Simple));
            _view.ShowFoodCraftButton(!(craftRecipeType == CraftRecipeType.Simple));
        }
        public void UpdateView(bool enableCraftButton = false) {
            // Skipped while the view is hidden or no recipe is selected; the craft button can
            // still be enabled below in that case.
            if (_currentRecipe != null && View.IsShown) {
                IList<ICraftButtonViewModel> craftButtonViewModel =
                    _viewModelFactory.CreateCraftButtonModel(_currentRecipe);
                IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> recipesListViewModel =
                    _viewModelFactory.UpdateCraftRecipesListViewModel(_craftRecipesListViewModel);

                _view.UpdateView(craftButtonViewModel, recipesListViewModel);
            }

            if (enableCraftButton) {
                _view.EnableCraftButton();
            }
        }
        public override void Initialize() {
            if (Initialized) {
                return;
            }

            base.Initialize();
            // Four info-panel buttons are created, each bound to an empty InventorySlot with index
            // 0 to 3 and named by that index.
            var infoPanelToolButtons = new IToolButton[4];
            for (int i = 0; i < 4; i++) {
                infoPanelToolButtons[i] = _toolButtonFactory.CreateToolButton<IToolButton>(null, i.ToString(),
                    new InventorySlot(i), null);
            }
            IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> recipesListViewModel =
                CreateCraftRecipesListViewModel(_recipes, CraftGroup.Block);
            _view.Initialize(recipesListViewModel, infoPanelToolButtons);
        }

        public override IList<IReleasable> Release() {
            var releasables = base.Release();
            // The recipes service is added to the base releasables so it is released along with
            // the window.
            releasables.Add(_craftRecipesService);
            return releasables;
        }

        private void ViewOnCraftButtonClicked(IRecipe recipe) {
            // Craftability is checked against the player's inventory at click time. If it fails,
            // UpdateView(true) runs instead, redrawing the view and enabling the craft button
            // again.
            if (recipe.CanBeCrafted(_playerController.InventoryController)) {
                _craftRecipesService.Craft(recipe);
                // After crafting, the button and list models are rebuilt from the clicked recipe
                // rather than _currentRecipe, and unlike UpdateView this path does not check that
                // the view is shown.
                IList<ICraftButtonViewModel> craftButtonViewModel =
                    _viewModelFactory.CreateCraftButtonModel(recipe);
                IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> recipesListViewModel =
                    _viewModelFactory.UpdateCraftRecipesListViewModel(_craftRecipesListViewModel);

                _view.UpdateView(craftButtonViewModel, recipesListViewModel);

            }
            else {
                UpdateView(true);
            }
        }
        protected virtual void ViewOnCraftTypeButtonClicked(CraftGroup craftGroup) {
            _view.InitializeRecipesList(CreateCraftRecipesListViewModel(_recipes, craftGroup));
        }
        protected virtual void ViewOnRecipeListItemClicked(IRecipe recipe) {
            // The assignment happens inside the test, so a null click also clears the current
            // selection before returning.
            if ((_currentRecipe = recipe) == null) {
                return;
            }
            _view.UpdateCraftButton(_viewModelFactory.CreateCraftButtonModel(recipe));
        }
        private IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> CreateCraftRecipesListViewModel(
            List<IRecipe> recipes,
            CraftGroup craftGroup) {
            // Overwrites the cache on every call, so switching the craft group changes what later
            // refreshes update.
            _craftRecipesListViewModel = _viewModelFactory.CreateCraftRecipesListViewModel(recipes, craftGroup);
            return _craftRecipesListViewModel;
        }
        private void SetRecipe(CraftRecipeType craftRecipeType) {
            _craftRecipeType = craftRecipeType;
            _recipes = _craftRecipesService.GetRecipes(craftRecipeType);
        }
    }
}
