/*
 * Extends the craft window for a tutorial that guides the player to one target recipe, chosen by
 * item id. Outline views from a pooled factory highlight first the craft-group button that holds
 * the target and then a recipe entry; each outline is returned to the pool once it is no longer
 * needed or the window hides. RecipeListItemClicked tells listeners whether the player picked the
 * target recipe. Guidance applies only when the target's workbench requirement matches whether the
 * workbench is open.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow {
    using System;
    using System.Collections.Generic;
    using Controller.Entity;
    using Controller.Shared.AdsTools;
    using Enums;
    using Model.Craft;
    using Planet.View.Factory;
    using Planet.View.Shared.Outline;
    using Uniject;
    using Uniject.Interface;
    using View;
    using View.Game.Toolbox.CraftWindow;
    using Model.View;

    public class TutorialCraftWindowController : CraftWindowController, ITutorialCraftWindowController {
        public event Action<bool> RecipeListItemClicked;
        private readonly ICraftRecipesService _craftRecipesService;
        private readonly IPoolableFactory<IOutlineView> _outlineViewFactory;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        /// <summary>
        /// The group of the target recipe, or None when there is no target. _selectedCraftGroup
        /// below holds the group the player opened last.
        /// </summary>
        private CraftGroup _craftGroup;
        private IOutlineView _groupButtonOutline;
        private IRecipe _recipe;
        private IOutlineView _recipeOutline;
        private CraftGroup _selectedCraftGroup;
        private ITutorialCraftWindowView _view;
        public TutorialCraftWindowController(
            ITutorialCraftWindowView view,
            IViewStack viewStack,
            ICraftRecipesService craftRecipesService,
            IViewModelFactory viewModelFactory,
            IPlayerController playerController, 
            IToolButtonFactory toolButtonFactory,
            IPoolableFactory<IOutlineView> outlineViewFactory,
            IAdsToolsController adsToolsController,
            IDelayedStartLauncher delayedStartLauncher)
            : base(view, viewStack, craftRecipesService, viewModelFactory, playerController, toolButtonFactory,
                adsToolsController) {
            _view = view;
            _craftRecipesService = craftRecipesService;
            _outlineViewFactory = outlineViewFactory;
            _delayedStartLauncher = delayedStartLauncher;
            // Starting at None stops the group outline from being created until SetCurrentRecipe
            // finds a recipe.
            _craftGroup = CraftGroup.None;
        }
        public ITransform CraftButton {
            get { return _view.CraftButton; }
        }
        public override void ShowView(bool nonStackable) {
            base.ShowView(nonStackable);
            // Opening the window always switches to the Block group, which runs the tutorial
            // checks below for that group.
            ViewOnCraftTypeButtonClicked(CraftGroup.Block);
        }
        public override IList<IReleasable> Release() {
            var releasables = base.Release();
            releasables.Add(_outlineViewFactory);
            return releasables;
        }
        public void SetCurrentRecipe(int itemid) {
            _recipe = _craftRecipesService.GetRecipeByItemId(itemid);
            _view.SetCurrentRecipe(_recipe);
            // An unknown item id leaves _recipe null and the group None, which turns off every
            // guidance branch below.
            _craftGroup = _recipe != null ? _recipe.CraftGroup : CraftGroup.None;
        }
        public void StopBlinkCraftGroup() {
            // Each outline goes back to the pool and its field is cleared, so the same view is
            // never put back twice.
            if (_groupButtonOutline != null) {
                _outlineViewFactory.Put(_groupButtonOutline);
                _groupButtonOutline = null;
            }

            if (_recipeOutline != null) {
                _outlineViewFactory.Put(_recipeOutline);
                _recipeOutline = null;
            }
        }
        public override void Hide() {
            base.Hide();
            // Hiding releases the same outlines as StopBlinkCraftGroup, so no outline stays
            // attached after the window closes.
            if (_groupButtonOutline != null) {
                _outlineViewFactory.Put(_groupButtonOutline);
                _groupButtonOutline = null;
            }

            if (_recipeOutline != null) {
                _outlineViewFactory.Put(_recipeOutline);
                _recipeOutline = null;
            }
        }
        protected override void ViewOnCraftTypeButtonClicked(CraftGroup craftGroup) {
            _selectedCraftGroup = craftGroup;
            base.ViewOnCraftTypeButtonClicked(craftGroup);
            // With no target, or with a workbench state that does not match the target, any group
            // outline is removed and no guidance is given.
            if (_recipe == null || _recipe.RequiresWorkbench != WorkbenchIsOpen) {
                if (_groupButtonOutline != null) {
                    _outlineViewFactory.Put(_groupButtonOutline);
                    _groupButtonOutline = null;
                }

                return;
            }

            // The player opened a group other than the target's: the target group's button is
            // outlined once, and any recipe outline is dropped.
            if (craftGroup != _craftGroup) {
                if (_groupButtonOutline == null && _craftGroup != CraftGroup.None) {
                    _groupButtonOutline = _outlineViewFactory.Create();
                    _groupButtonOutline.SetAnchor(_view.GetCraftGroupButton(_craftGroup));
                    // Raised with false only when the group outline is first created, not on every
                    // wrong group click.
                    OnRecipeListItemClicked(false);
                }

                if (_recipeOutline != null) {
                    _outlineViewFactory.Put(_recipeOutline);
                    _recipeOutline = null;
                }
            }
            else {
                // The target group is open, so its button no longer needs highlighting.
                if (_groupButtonOutline != null) {
                    _outlineViewFactory.Put(_groupButtonOutline);
                    _groupButtonOutline = null;
                }
            }
        }
        protected override void ViewOnRecipeListItemClicked(IRecipe recipe) {
            base.ViewOnRecipeListItemClicked(recipe);
            // Guidance applies only while the target's group is open and the workbench state
            // matches.
            if (_recipe == null || _selectedCraftGroup != _craftGroup || _recipe.RequiresWorkbench != WorkbenchIsOpen) {
                return;
            }

            var performAction = false;
            // Picking the target always reports true. If a recipe outline exists, it is returned
            // to the pool first.
            if (recipe != null && recipe.RecipeId == _recipe.RecipeId) {
                if (_recipeOutline == null) {
                    OnRecipeListItemClicked(true);
                    return;
                }

                _outlineViewFactory.Put(_recipeOutline);
                _recipeOutline = null;
                performAction = true;
            }
            else {
                if (_recipeOutline == null) {
                    // Picking another recipe reuses the recipe outline or creates one. Anchoring
                    // is deferred by 50 through the launcher, and the lambda checks the field
                    // again because Hide or StopBlinkCraftGroup may release the outline before it
                    // runs.
                    _recipeOutline = _outlineViewFactory.Create();
                }
                _delayedStartLauncher.PerformAction(
                    () => {
                        if (_recipeOutline != null) {
                            _recipeOutline.SetAnchor(_view.CurrentRecipeTransform);
                        }
                    },
                    50, true, false);
            }

            // Reports false after a wrong pick, and true after the outline on the target is
            // released.
            OnRecipeListItemClicked(performAction);
        }
        private void OnRecipeListItemClicked(bool checkCorrectRecipe) {
            Action<bool> evt = RecipeListItemClicked;
            if (evt != null) {
                evt(checkCorrectRecipe);
            }
        }
    }
}
