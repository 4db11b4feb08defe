/*
 * Builds and runs the crafting window: a column of craft-group buttons, a scrollable recipe list
 * grouped by item category, a description panel and a craft button. On the first background change
 * it schedules a one-time layout pass that sizes the list and the craft button from the longest
 * recipe name and the window size, then builds the list. Clicks on group buttons, recipe items and
 * the craft button become CraftTypeButtonClicked, RecipeListItemClicked and CraftButtonClicked
 * events, and data comes back through SetRecipesList, UpdateView, UpdateCraftButton and
 * EnableCraftButton. A category with several recipes becomes a collapsible header whose sub-items
 * start hidden; a tutorial subclass also opens the category of one chosen recipe and exposes that
 * item's transform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory.CraftListItemFactory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Toolbox.CraftWindow.Components;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using ITestableComponent = Uniject.ITestableComponent;

namespace Planet.View.Game.Toolbox.CraftWindow
{
    public class CraftWindowView : ToolboxWindowView, ICraftWindowView
    {
        public CraftWindowView(
            [Resource("Prefabs/View/Game/Toolbox/Craft/CraftWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj,
            IUIRootInheritor uiRoot, IHotbarView hotbarView,
            IDelayedStartLauncher delayedStartLauncher, ICraftListItemFactory craftListItemFactory)
            : base(obj, uiRoot, hotbarView)
        {
            CraftListItemFactory = craftListItemFactory;
            _delayedStartLauncher = delayedStartLauncher;

            // Every list item is created under this table transform, so list order and layout are
            // driven through it.
            _craftRecipeListTable = _craftRecipesList.Items;

            // Only these five groups are valid keys for GetCraftGroupButton and
            // SetSelectedCraftTypeButton; any other CraftGroup value throws KeyNotFoundException
            // there.
            _buttons = new Dictionary<CraftGroup, UIButtonAdv>
            {
                { CraftGroup.Armor, _armorCraftButton },
                { CraftGroup.Block, _blockCraftButton },
                { CraftGroup.Other, _otherCraftButton },
                { CraftGroup.Tool, _weaponCraftButton },
                { CraftGroup.Food, _foodCraftButton }
            };
            foreach (KeyValuePair<CraftGroup, UIButtonAdv> button in _buttons)
            {
                // The local copy pins each click handler to its own group key instead of the
                // shared loop variable.
                var outerButton = button;
                button.Value.Clicked += () =>
                {
                    CraftTypeButtonOnClick(outerButton.Key);
                };
                // Block starts highlighted, matching SetRecipesList, which also resets to Block.
                button.Value.SetSelectedState(button.Key == CraftGroup.Block);
            }

            _craftButton.Clicked += CraftButtonOnClicked;

            // The layout pass needs real widget sizes, so it waits for the background to report a
            // change instead of running in the constructor.
            Background.onChange += BackgroundOnChange;
        }

        #region Properties

        [Specify("BackgroundInner/CraftTypeButtons/Armor")]
        private UIButtonAdv _armorCraftButton;

        /// <summary>
        /// The block craft button.
        /// </summary>
        [Specify("BackgroundInner/CraftTypeButtons/Blocks")]
        private UIButtonAdv _blockCraftButton;

        /// <summary>
        /// The craft button.
        /// </summary>
        [Specify("BackgroundInner/CraftButton", CreateIfMissing = true)]
        private CraftButton _craftButton;

        /// <summary>
        /// The craft description section.
        /// </summary>
        [Specify("BackgroundInner/CraftDescriptionSection", CreateIfMissing = true)]
        private CraftDescriptionSection _craftDescriptionSection;

        /// <summary>
        /// The craft recipes list.
        /// </summary>
        [Specify("BackgroundInner/CraftRecipesList", CreateIfMissing = true)]
        private CraftRecipesList _craftRecipesList;

        /// <summary>
        /// The food craft button.
        /// </summary>
        [Specify("BackgroundInner/CraftTypeButtons/Food")]
        private UIButtonAdv _foodCraftButton;

        /// <summary>
        /// The other craft button.
        /// </summary>
        [Specify("BackgroundInner/CraftTypeButtons/Other")]
        private UIButtonAdv _otherCraftButton;

        /// <summary>
        /// The weapon craft button.
        /// </summary>
        [Specify("BackgroundInner/CraftTypeButtons/Weapon")]
        private UIButtonAdv _weaponCraftButton;

        /// <summary>
        /// The craft button adv.
        /// </summary>
        [Specify("BackgroundInner/CraftButton")]
        private UIButtonAdv _craftButtonAdv;

        /// <summary>
        /// Maps each craft group to its button; used for highlighting, button lookup and the count
        /// of gaps in the vertical button layout.
        /// </summary>
        private readonly Dictionary<CraftGroup, UIButtonAdv> _buttons;

        /// <summary>
        /// Holds every item created by InitializeRecipesList, headers included, in creation order;
        /// cleared at the start of each rebuild.
        /// </summary>
        protected readonly List<ICraftListItem> RecipesListItems = new List<ICraftListItem>();

        private readonly ITransform _craftRecipeListTable;

        protected ICraftListItemFactory CraftListItemFactory { get; private set; }

        private readonly IDelayedStartLauncher _delayedStartLauncher;

        /// <summary>
        /// Width (X) and height of the recipe list area, set by the layout pass; X is passed as the
        /// item width to every item the factory creates, so it must be set before the list is
        /// built.
        /// </summary>
        private Vector2i _freeSpaceForList;

        /// <summary>
        /// Category map kept from Initialize or SetRecipesList; the layout pass measures every
        /// recipe name in it and builds the first list from it.
        /// </summary>
        private IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> _model;

        /// <summary>
        /// Recipe shown in the description and sent by the craft button; null means nothing is
        /// selected and the craft button does nothing.
        /// </summary>
        private IRecipe _selectedRecipe;

        #endregion

        public event Action<IRecipe> CraftButtonClicked;

        public event Action<CraftGroup> CraftTypeButtonClicked;

        public event Action<IRecipe> RecipeListItemClicked;

        #region Methods

        /// <summary>
        /// Enables the craft button.
        /// </summary>
        public void EnableCraftButton()
        {
            // Undoes CraftButtonOnClicked: the collider accepts clicks again and the selected
            // colouring is removed.
            _craftButton.Collider.enabled = true;
            _craftButtonAdv.SetColorsSelectedState(false);
        }

        /// <summary>
        /// Gets the craft group button.
        /// </summary>
        /// <returns>The craft group button.</returns>
        /// <param name="craftGroup">Craft group.</param>
        public ITransform GetCraftGroupButton(CraftGroup craftGroup)
        {
            return new UnityTransform(_buttons[craftGroup].transform.gameObject);
        }

        /// <summary>
        /// Only stores the model and passes the tool buttons to the craft button; the list itself
        /// is built later by the delayed layout pass.
        /// </summary>
        public void Initialize(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> model,
            IToolButton[] toolButtons)
        {
            _model = model;

            _craftButton.Initialize(toolButtons);
        }

        /// <summary>
        /// Rebuilds the whole list from scratch. For maps {A:[a]}, {B:[b1,b2]} the items get
        /// indices 0 (a), 1 (header B), 2 (b1), 3 (b2). Each category list must hold at least one
        /// model.
        /// </summary>
        public virtual void InitializeRecipesList(
            IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> craftRecipesListViewModels)
        {
            var i = 0;
            RecipesListItems.Clear();
            // Clearing the factory discards the old items so the index-based lookup in
            // ReinitializeRecipesList matches the new order.
            CraftListItemFactory.ClearItems();
            ICraftListItem previous = null;
            ICraftListItem categoryItem = null;
            foreach (List<ICraftRecipesListViewModel> valuePair in craftRecipesListViewModels.Values)
            {
                var model = valuePair[0];
                // Only categories with more than one recipe get a header; a single recipe is shown
                // as a plain item.
                if (valuePair.Count > 1)
                {
                    // The header goes after the last visible item, which is the previous header or
                    // single item, because sub-items are hidden at creation.
                    previous = categoryItem = CreateCategoryCraftRecipeItem(model, i++, categoryItem ?? previous);

                    // The loop starts at k = 0, so the first model also appears as a sub-item
                    // under the header, not only as the header's source.
                    for (int k = 0; k < valuePair.Count; k++)
                    {
                        var model2 = valuePair[k];
                        bool isLastItem = (k == valuePair.Count - 1);
                        previous = CreateCraftRecipeSubItem(model2, i++, previous, isLastItem);
                        // Sub-items start hidden; ShowCategory flips them when the header is
                        // clicked.
                        previous.Enabled = false;
                    }
                    // Resetting to the header makes the next group lay out after it rather than
                    // after the hidden sub-items.
                    previous = categoryItem;
                }
                else
                {
                    // Clearing the header here makes a later category header link to this single
                    // item.
                    categoryItem = null;
                    previous = CreateCraftRecipeItem(model, i++, previous);
                }
            }

            // The first item is auto-selected only when it is a visible plain recipe; a header
            // first, or an empty list, leaves nothing selected.
            var firstCraftListItem = CraftListItemFactory.FirstOrDefault();
            if (firstCraftListItem != null && firstCraftListItem.Enabled &&
                !(firstCraftListItem is ICategoryCraftListItem))
            {
                RecipeListItemOnClicked(firstCraftListItem);
            }
            else
            {
                _selectedRecipe = null;

                // With nothing selected the description, craft button and listeners are all reset;
                // ClearRecipeItems raises RecipeListItemClicked with null.
                _craftDescriptionSection.Text = String.Empty;
                _craftButton.Clear();
                ClearRecipeItems();
            }

            _craftRecipesList.ResetDraggablePanel();
        }

        /// <summary>
        /// Used when the recipe set changes: it returns to the Block group without raising
        /// CraftTypeButtonClicked, then rebuilds the list.
        /// </summary>
        public void SetRecipesList(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> model)
        {
            _model = model;

            SelectedCraftGroup = CraftGroup.Block;
            SetSelectedCraftTypeButton(CraftGroup.Block);
            InitializeRecipesList(model);
        }

        public void ShowArmorCraftButton(bool isShow)
        {
            _armorCraftButton.gameObject.SetActive(isShow);
        }

        public void ShowFoodCraftButton(bool isShow)
        {
            _foodCraftButton.gameObject.SetActive(isShow);
        }

        public void UpdateCraftButton(IList<ICraftButtonViewModel> craftButtonModel)
        {
            _craftButton.SetRecipe(craftButtonModel);
        }

        /// <summary>
        /// Refreshes existing items in place instead of rebuilding, so open categories and layout
        /// stay as they are; the selected recipe is re-applied if it is still listed.
        /// </summary>
        public void UpdateView(IList<ICraftButtonViewModel> craftButtonModel,
            IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> craftRecipesListViewModel)
        {
            ReinitializeRecipesList(craftRecipesListViewModel);
            UpdateCraftButton(craftButtonModel);
        }

        public CraftGroup SelectedCraftGroup { get; private set; }

        /// <summary>
        /// The craft button transform.
        /// </summary>
        public ITransform CraftButton
        {
            get
            {
                return new UnityTransform(_craftButton.Background.transform.gameObject);
            }
        }

        /// <summary>
        /// Drops all event subscribers, then appends the item factory to the base release list and
        /// gives up this view's reference to it.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            CraftButtonClicked = null;
            CraftTypeButtonClicked = null;
            RecipeListItemClicked = null;

            var list = base.Release();
            list.Add(CraftListItemFactory);
            CraftListItemFactory = null;

            return list;
        }

        private void CraftButtonOnClicked()
        {
            // Without a selection the click is ignored. Otherwise the button stays disabled with
            // selected colours until EnableCraftButton is called, so further clicks are ignored.
            if (_selectedRecipe != null)
            {
                _craftButtonAdv.SetColorsSelectedState(true);
                _craftButton.Collider.enabled = false;
                OnCraftButtonClicked(_selectedRecipe);
            }
        }

        /// <summary>
        /// Virtual so the tutorial subclass can track the current recipe after a category toggles;
        /// the cast assumes only header items are wired to this handler.
        /// </summary>
        protected virtual void RecipeCategoryListItemOnClicked(IListItem obj)
        {
            var listItem = (ICategoryCraftListItem)obj;
            ShowCategory(listItem);
        }

        private void RecipeListItemOnClicked(IListItem listItem)
        {
            var item = (ICraftListItem)listItem;
            // The value is read as the concrete Recipe type, not IRecipe.
            _selectedRecipe = item.GetValue<Recipe>();
            _craftDescriptionSection.Text = _selectedRecipe.Description;
            // Every item is deselected first so at most one item shows as selected.
            foreach (ICraftListItem craftListItem in CraftListItemFactory)
            {
                craftListItem.Selected = false;
            }

            item.Selected = true;
            OnRecipeListItemClicked(_selectedRecipe);
        }

        protected void ClearRecipeItems()
        {
            OnRecipeListItemClicked(null);
        }

        /// <summary>
        /// Toggles a category open or closed, then relinks all visible items in factory order; the
        /// first visible item is linked after null. Flipping each sub-item's Enabled assumes they
        /// all share the header's current state.
        /// </summary>
        protected void ShowCategory(ICategoryCraftListItem categoryItem)
        {
            categoryItem.CategoryOpen = !categoryItem.CategoryOpen;
            var items = CraftListItemFactory.ItemsByCategory[categoryItem.GetValue<ItemCategory>()];
            foreach (ICraftListItem item in items)
            {
                if (item is ICategoryCraftListItem) continue;
                item.Enabled = !item.Enabled;
            }
            ICraftListItem previousCraftListItem = null;
            foreach (ICraftListItem craftListItem in CraftListItemFactory)
            {
                if (!craftListItem.Enabled) continue;
                craftListItem.SetAfter(previousCraftListItem);
                previousCraftListItem = craftListItem;
            }
        }

        protected override void UpdateLocalization()
        {
            Label.text = LangResources.Survival.Craft;
        }

        #region Handlers

        private void BackgroundOnChange()
        {
            // Unhooking first makes the layout pass run only for the first background change.
            Background.onChange = null;
            // Schedules the parameterless Initialize through the delayed launcher with the
            // arguments 10, true and false.
            _delayedStartLauncher.PerformAction(Initialize, 10L, true, false);
        }

        private void CraftTypeButtonOnClick(CraftGroup craftGroup)
        {
            // Clicking the group that is already selected raises no event.
            if (SelectedCraftGroup == craftGroup)
            {
                return;
            }
            SelectedCraftGroup = craftGroup;
            SetSelectedCraftTypeButton(craftGroup);
            OnCraftTypeButtonClicked(craftGroup);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Item names use the zero-padded index, so their string order follows i up to 9999;
        /// headers are named index:category, recipe items index:category:result name.
        /// </summary>
        private ICraftListItem CreateCategoryCraftRecipeItem(ICraftRecipesListViewModel model, int i, ICraftListItem lastItem)
        {
            var recipe = model.Recipe;
            var item = CraftListItemFactory.CreateCategoryCraftListItem(_craftRecipeListTable,
                string.Format("{0}:{1}", i.ToString("0000"), recipe.ItemCategory), recipe, _freeSpaceForList.X, _craftRecipesList.UIScrollView);
            item.Clicked += RecipeCategoryListItemOnClicked;
            item.SetAfter(lastItem);
            RecipesListItems.Add(item);
            return item;
        }

        private ICraftListItem CreateCraftRecipeItem(ICraftRecipesListViewModel model, int i, ICraftListItem lastItem)
        {
            var recipe = model.Recipe;
            var item = CraftListItemFactory.CreateCraftListItem(_craftRecipeListTable,
                string.Format("{0}:{1}:{2}", i.ToString("0000"), recipe.ItemCategory, recipe.CraftingResult.ItemName), model.Count, recipe, model.CanBeCrafted, _freeSpaceForList.X, _craftRecipesList.UIScrollView);
            item.Clicked += RecipeListItemOnClicked;
            item.SetAfter(lastItem);
            RecipesListItems.Add(item);
            return item;
        }

        private ICraftListItem CreateCraftRecipeSubItem(ICraftRecipesListViewModel model, int i, ICraftListItem lastItem, bool isLastItem)
        {
            var recipe = model.Recipe;
            var item = CraftListItemFactory.CreateCraftListSubItem(_craftRecipeListTable,
                string.Format("{0}:{1}:{2}", i.ToString("0000"), recipe.ItemCategory, recipe.CraftingResult.ItemName), model.Count, recipe, model.CanBeCrafted, _freeSpaceForList.X, _craftRecipesList.UIScrollView, isLastItem);
            item.Clicked += RecipeListItemOnClicked;
            item.SetAfter(lastItem);
            RecipesListItems.Add((ICraftListItem)item);
            return item;
        }

        /// <summary>
        /// Layout pass. It measures the widest recipe name with a temporary item, places the craft
        /// button and group buttons, splits the width between list and craft button, sizes the
        /// description, then builds the list. _model must already be set, since it is enumerated
        /// here.
        /// </summary>
        private void Initialize()
        {
            Vector3 backgroundSize = BackgroundInner.GetVector2Scale();
            Vector3 buttonSize = _blockCraftButton.Background.GetVector2Scale();
            var dummyCraftListItem = CraftListItemFactory.CreateDummy(_craftRecipeListTable);
            var maxSize = 0.0f;
            foreach (var models in _model.Values)
                foreach (var model in models)
                {
                    var text = model.Recipe.CraftingResult.Item.Name;
                    var size = dummyCraftListItem.CalculatePrintedSize(text);
                    if (size > maxSize)
                    {
                        maxSize = size;
                    }
                }
            
            // The list is at least wide enough for the longest name, and at least half the width
            // left after the group buttons, five small margins and the scroll bar.
            var minWidth  = dummyCraftListItem.CalculateResultWidth(maxSize);

            var minWidth2 = (backgroundSize.x - (buttonSize.x + 5 * Tools.Tools.SmallMargin + _craftRecipesList.ScrollBarScale.x)) * 0.5f;
            if (minWidth < minWidth2)
            {
                minWidth = minWidth2;
            }
            // Removes the temporary measuring item before real items are created.
            CraftListItemFactory.ClearItems();

            Vector2 topStripSize = TopStrip.GetVector2Scale();
            Vector3 topStripPosition = TopStrip.cachedTransform.localPosition;
            // The craft button's corner sits one small margin inside the top strip's left edge and
            // one small margin below it.
            var craftButtonPosition = new Vector2(topStripPosition.x - topStripSize.x * 0.5f + Tools.Tools.SmallMargin,
                topStripPosition.y - topStripSize.y * 0.5f - Tools.Tools.SmallMargin);
            _craftButton.SetLocalPosition(craftButtonPosition);

            // Spare height is shared among the gaps between group buttons. For a height of 500, a
            // strip of 50, five buttons of 60 and a big margin of 10, the gap is (500-50-300-10)/4
            // = 35, kept because it is below 0.8 × 60 = 48.
            var blockButtonToolbarOffset = (backgroundSize.y - topStripSize.y - _buttons.Count * buttonSize.y - Tools.Tools.BigMargin) / (_buttons.Count - 1);
            if (blockButtonToolbarOffset > buttonSize.y * 0.8f)
            {
                blockButtonToolbarOffset = Tools.Tools.BigMargin;
            }

            // The Block button is the anchor at the top right, below the strip; the other four are
            // chained downward from it by one button height plus the gap.
            var blockButtonLocalPosition = new Vector2(topStripPosition.x + topStripSize.x * 0.5f - Tools.Tools.SmallMargin - buttonSize.x * 0.5f,
                topStripPosition.y - topStripSize.y * 0.5f - Tools.Tools.SmallMargin - buttonSize.y * 0.5f);
            _blockCraftButton.SetLocalPosition(blockButtonLocalPosition);

            var weaponButtonOffset = new Vector2(0, -(buttonSize.y + blockButtonToolbarOffset));
            _weaponCraftButton.SetAfter(_blockCraftButton, weaponButtonOffset);

            _otherCraftButton.SetAfter(_weaponCraftButton, weaponButtonOffset);

            _armorCraftButton.SetAfter(_otherCraftButton, weaponButtonOffset);

            _foodCraftButton.SetAfter(_armorCraftButton, weaponButtonOffset);

            // Free width is the background minus the craft button, one group button, six small
            // margins and the scroll bar; free height is the background minus the top strip and
            // two small margins.
            _freeSpaceForList = new Vector2i(
                MathU.FloorToInt(
                    backgroundSize.x -
                    (_craftButton.Scale.x + buttonSize.x + 6 * Tools.Tools.SmallMargin + _craftRecipesList.ScrollBarScale.x))
                ,
                MathU.FloorToInt(backgroundSize.y - topStripSize.y - 2 * Tools.Tools.SmallMargin));

            // If the names need less than the free width, the list shrinks to that width and the
            // craft button grows by the difference, so the row still fills the background.
            if (minWidth < _freeSpaceForList.X)
            {
                _freeSpaceForList = new Vector2i((int)minWidth, _freeSpaceForList.Z);
                _craftButton.Scale = new Vector2(
                    backgroundSize.x - (minWidth + buttonSize.x + 6 * Tools.Tools.SmallMargin + _craftRecipesList.ScrollBarScale.x),
                    _craftButton.Scale.y);
            }
            else
            {
                _craftButton.Scale = _craftButton.Scale;
            }

            // The description takes the craft button's width and the height left below it, and
            // sits one small margin under its bottom-left corner.
            Vector3 craftDescriptionSectionSize = new Vector3(_craftButton.Background.width,
                backgroundSize.y - topStripSize.y - _craftButton.Scale.y - 3 * Tools.Tools.SmallMargin);
            _craftDescriptionSection.Initialize(craftDescriptionSectionSize,
                new Vector2(_craftButton.BottomLeftCorner.x, _craftButton.BottomLeftCorner.y - Tools.Tools.SmallMargin));

            // Built only after _freeSpaceForList is final, because each item takes its width from
            // it.
            InitializeRecipesList(_model);

            _craftButton.Reposition();
            // The list is placed at the craft button's top-right corner, so the button must be
            // repositioned first.
            _craftRecipesList.Initialize(_freeSpaceForList, _craftButton.TopRightCorner);
        }

        private void OnCraftTypeButtonClicked(CraftGroup obj)
        {
            Action<CraftGroup> handler = CraftTypeButtonClicked;
            if (handler != null) handler(obj);
        }

        /// <summary>
        /// Refreshes items in place by walking factory items by index and skipping headers; this
        /// assumes the new map has the same categories and counts in the same order as when the
        /// list was built.
        /// </summary>
        private void ReinitializeRecipesList(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> craftRecipesListViewModels)
        {
            IListItem selectedItem = null;
            int i = 0;
            foreach (List<ICraftRecipesListViewModel> valuePair in craftRecipesListViewModels.Values)
            {
                foreach (var model in valuePair)
                {
                    ICraftListItem item;
                    do
                    {
                        item = CraftListItemFactory[i++];
                    } while (item is ICategoryCraftListItem);
                    item.Update(model);
                    // Recipes are compared by reference, so a rebuilt recipe object that is equal
                    // in content is not re-selected.
                    if (_selectedRecipe == model.Recipe)
                    {
                        selectedItem = item;
                    }
                }
            }

            if (selectedItem != null)
            {
                // Re-selecting updates the description and raises RecipeListItemClicked again for
                // the same recipe.
                RecipeListItemOnClicked(selectedItem);
            }
        }

        private void SetSelectedCraftTypeButton(CraftGroup craftGroup)
        {
            foreach (KeyValuePair<CraftGroup, UIButtonAdv> button in _buttons)
            {
                button.Value.SetSelectedState(button.Key == craftGroup);
            }
        }

        #endregion

        #region event handlers

        private void OnCraftButtonClicked(IRecipe recipe)
        {
            if (CraftButtonClicked != null)
            {
                CraftButtonClicked.Invoke(recipe);
            }
        }

        private void OnRecipeListItemClicked(IRecipe obj)
        {
            Action<IRecipe> handler = RecipeListItemClicked;
            if (handler != null) handler(obj);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Crafting window for the tutorial: it also tracks one chosen recipe, opens its category when
    /// the list is built and exposes the transform to point at.
    /// </summary>
    public class TutorialCraftWindowView : CraftWindowView, ITutorialCraftWindowView
    {
        public TutorialCraftWindowView(
            [Resource("Prefabs/View/Game/Toolbox/Craft/CraftWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj,
            IUIRootInheritor uiRoot, IHotbarView hotbarView,
            IDelayedStartLauncher delayedStartLauncher, ICraftListItemFactory craftListItemFactory)
            : base(obj, uiRoot, hotbarView, delayedStartLauncher, craftListItemFactory)
        {
        }

        /// <summary>
        /// Recipe the tutorial points at; null turns off all extra behaviour in this class.
        /// </summary>
        private IRecipe _currentRecipe;

        /// <summary>
        /// The chosen recipe's item when it is visible, or its category header while the category
        /// is closed; it keeps its last value when no match is found.
        /// </summary>
        public ITransform CurrentRecipeTransform { get; private set; }

        public override void InitializeRecipesList(IDictionary<ItemCategory, List<ICraftRecipesListViewModel>> craftRecipesListViewModels)
        {
            base.InitializeRecipesList(craftRecipesListViewModels);

            // A category with more than one factory item has a header at index 0 and hidden
            // sub-items, so one toggle opens it.
            if (_currentRecipe != null)
            {
                if (CraftListItemFactory.ItemsByCategory.ContainsKey(_currentRecipe.ItemCategory) &&
                    CraftListItemFactory.ItemsByCategory[_currentRecipe.ItemCategory].Count > 1)
                {
                    ShowCategory((ICategoryCraftListItem) CraftListItemFactory.ItemsByCategory[_currentRecipe.ItemCategory][0]);
                }
                SetCurrentRecipeTransform();
            }
        }

        /// <summary>
        /// Matches by RecipeId rather than reference and takes the first plain item found.
        /// </summary>
        private void SetCurrentRecipeTransform()
        {
            foreach (ICraftListItem craftListItem in RecipesListItems)
            {
                if (craftListItem is ICategoryCraftListItem)
                {
                    continue;
                }

                var recipe = craftListItem.GetValue<Model.Craft.Recipe>();
                if (recipe.RecipeId != _currentRecipe.RecipeId)
                {
                    continue;
                }
                
                CurrentRecipeTransform = craftListItem.Obj.Transform;
                break;
            }
        }

        protected override void RecipeCategoryListItemOnClicked(IListItem obj)
        {
            base.RecipeCategoryListItemOnClicked(obj);
            if (_currentRecipe == null)
            {
                return;
            }

            var listItem = (ICategoryCraftListItem) obj;
            // Clicks on other categories leave the tutorial target unchanged.
            if (_currentRecipe.ItemCategory != listItem.GetValue<ItemCategory>())
            {
                return;
            }
            // Open shows the recipe item itself; closed falls back to the header because the item
            // is hidden.
            if (listItem.CategoryOpen)
            {
                SetCurrentRecipeTransform();
            }
            else
            {
                CurrentRecipeTransform = listItem.Obj.Transform;
            }
            // Raises RecipeListItemClicked with null while leaving the stored selection as it is.
            ClearRecipeItems();
        }

        /// <summary>
        /// Only stores the recipe; it takes effect on the next list build or category click.
        /// </summary>
        public void SetCurrentRecipe(IRecipe recipe)
        {
            _currentRecipe = recipe;
        }
    }
}
