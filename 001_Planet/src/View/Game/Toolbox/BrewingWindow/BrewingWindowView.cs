/*
 * Drives the brewing stand window: slot buttons for a source, three results and fuel sit beside an
 * inventory palette, along with fire, progress-arrow and bubble animations. Slot contents flow
 * from the bound brewing tile entity through its NotifyUpdateTileEntity event into the buttons.
 * Clicks on slots and on the palette go back out through OnTileEntitySlotClicked. A per-frame
 * Update handler reads the entity's burning and brewing state to scale the animated sprites.
 * InitializeInterface must finish and SetTileEntity must bind an entity before the animations run;
 * Close unsubscribes from the entity and Release from frame updates.
 */
namespace Planet.View.Game.Toolbox.BrewingWindow {
    using System.Collections.Generic;
    using ChestWindow;
    using Controller;
    using Enums;
    using Factory;
    using HotbarView;
    using Model.Entity.TileEntity;
    using Model.Inventory;
    using Model.Map.Item;
    using Planet.View.Shared.ToolButton;
    using Tools;
    using Tools.Extensions;
    using Tools.NGUIExtensions;
    using UIRootInheritor;
    using UnityEngine;
    using Uniject;
    using Uniject.Impl;
    using Uniject.Interface;

    internal class BrewingWindowView : TileEntityWindowView, IBrewingWindowView {

        protected const int ResultCount = 3;

        [Specify("BackgroundInner/RightSection/Description/Label")]
        private UILabel _description;

        [Specify("BackgroundInner/RightSection/BrewingSlots")]
        private UISprite _brewingSlots;

        [Specify("BackgroundInner/RightSection")]
        private UISprite _rightSection;

        [Specify("BackgroundInner/RightSection/BrewingSlots/PipeAndFire/Pipe/PipeFired")]
        private UISprite _pipeFired;

        [Specify("BackgroundInner/RightSection/BrewingSlots/PipeAndFire/Bar/Progress")]
        private UISprite _fireShutter;

        [Specify("BackgroundInner/RightSection/BrewingSlots/ProgressArrow/Shutter")]
        private UISprite _progressArrowShutter;

        [Specify("BackgroundInner/RightSection/BrewingSlots/PipeAndFire/Bubble/BubbleProgress")]
        private UISprite _bubbleProgressShutter;

        [Specify("BackgroundInner/RightSection/BrewingSlots/PipeAndFire/Bubble")]
        private UISprite _bubble;

        private IBrewingTileEntity _entity;

        /// <summary>
        /// Full-size scales captured at construction; animations scale from these, and idle states
        /// restore them.
        /// </summary>
        private Vector2 _initialProgressArrowScale;
        private Vector2 _initialFireScale;
        private Vector2 _initialBubbleProgressShutterScale;

        private readonly IToolButton _fuel;
        private readonly IToolButton _source;
        private readonly IToolButton[] _results = new IToolButton[ResultCount];

        private readonly ITimeController _timeController;
        private readonly IUnityEventService _eventService;

        /// <summary>
        /// Buttons in slot order: source, results 0 to 2, then fuel. Slot updates index this list
        /// by slot number, so each button's list position must equal its slot index.
        /// </summary>
        private readonly List<IToolButton> _toolButtons = new List<IToolButton>();

        /// <summary>
        /// -1 means no slot is selected, which makes palette presses do nothing.
        /// </summary>
        private int _selectedSlot = -1;
        /// <summary>
        /// Bubble fill fraction in [0, 1], advanced once per frame while brewing.
        /// </summary>
        private float _currentBubbleProgress;
        private bool _isInitialized;

        public BrewingWindowView([Resource("Prefabs/View/Game/Toolbox/BrewingWindow",
            ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj,
            IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory,
            ITimeController timeController, IUnityEventService eventService) : base(obj, uiRoot, hotbarView, toolButtonFactory) {

            _timeController = timeController;
            _eventService = eventService;
            // Button names are the slot number padded to four digits, e.g. slot 2 becomes "0002",
            // and the same number is the button's index.
            _source = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_brewingSlots.gameObject),
                ((int)BrewingSlots.Source).ToString("0000"), (int)BrewingSlots.Source, false);
            _toolButtons.Add(_source);

            _fuel = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_brewingSlots.gameObject),
                ((int)BrewingSlots.Fuel).ToString("0000"), (int)BrewingSlots.Fuel, false);

            _source.Clicked += ToolButtonOnClicked;
            _fuel.Clicked += ToolButtonOnClicked;

            // Result buttons take indices 1 to 3, between the source and fuel in _toolButtons.
            for (var i = 0; i < ResultCount; i++) {
                var resultToolButton = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_brewingSlots.gameObject),
                    (i + 1).ToString("0000"), 1 + i, false);
                resultToolButton.Clicked += ToolButtonOnClicked;
                _results[i] = resultToolButton;
                _toolButtons.Add(resultToolButton);
            }

            _toolButtons.Add(_fuel);

            _initialProgressArrowScale = _progressArrowShutter.GetVector2Scale();
            _initialFireScale = _fireShutter.GetVector2Scale();
            _initialBubbleProgressShutterScale = _bubbleProgressShutter.GetVector2Scale();

            _description.text = string.Empty;

            // Unsubscribed in Release; the handler checks _isInitialized and _entity itself,
            // because it can fire before layout or binding.
            _eventService.Update += EventServiceOnUpdate;
        }

        private void EventServiceOnUpdate() {
            if (!_isInitialized || !Enabled || _entity == null) {
                return;
            }

            if (_entity.IsBurningActive) {
                _pipeFired.enabled = true;
                _fireShutter.enabled = true;
                // The fire bar keeps its height and its width follows the entity's
                // FuelBurningProcess, e.g. 0.25 leaves a quarter of the initial width.
                _fireShutter.SetVector2Scale(_initialFireScale.x * _entity.FuelBurningProcess, _initialFireScale.y);
            } else {
                _fireShutter.SetVector2Scale(_initialFireScale);
                _pipeFired.enabled = false;
                _fireShutter.enabled = false;
                // With no fire, the bubble is emptied as well.
                _bubbleProgressShutter.SetVector2Scale(0f, _initialBubbleProgressShutterScale.y);
            }

            if (_entity.BrewingProcess.IsActive) {
                // The arrow height is the remaining fraction (full - elapsed) / full. E.g. with a
                // full time of 400 ticks and 100 elapsed, (400 - 100) / 400 = 0.75, so the arrow
                // keeps 75% of its initial height.
                float startTime = _timeController.Ticks - _entity.BrewingProcess.StartProcessTime;
                float fullTime = _entity.BrewingProcess.FullProcessTime;
                var progress = (fullTime - startTime) / fullTime;
                _progressArrowShutter.SetVector2Scale(_initialProgressArrowScale.x, _initialProgressArrowScale.y * progress);

                // The bubble is drawn at the current fraction and then advanced by 0.02. After 50
                // frames it reaches 1 and wraps to 0, so the bubble refills in a loop.
                _bubbleProgressShutter.SetVector2Scale(_initialBubbleProgressShutterScale.x * _currentBubbleProgress,
                    _initialBubbleProgressShutterScale.y);
                _currentBubbleProgress = Mathf.Clamp(_currentBubbleProgress + 0.02f, 0f, 1f);

                if (MathU.Approximately(_currentBubbleProgress, 1f, 1e-6f)) {
                    _currentBubbleProgress = 0f;
                }
            } else {
                // When idle the arrow is restored to full size, and the second bubble call leaves
                // it at zero width.
                _progressArrowShutter.SetVector2Scale(_initialProgressArrowScale);
                _bubbleProgressShutter.SetVector2Scale(_initialBubbleProgressShutterScale);
                _bubbleProgressShutter.SetVector2Scale(0f, _initialBubbleProgressShutterScale.y);
            }
        }

        /// <summary>
        /// The palette lists the contents matching the selected slot type; with no slot selected
        /// nothing is refreshed.
        /// </summary>
        public void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents, List<InventorySlot> resultContents) {
            if (_fuel.Selected) {
                Palette.Refresh(fuelContents);
            } else if (_source.Selected) {
                Palette.Refresh(sourceContents);
            } else {
                foreach (var result in _results) {
                    if (result.Selected) {
                        Palette.Refresh(resultContents);
                        break;
                    }
                }
            }
        }

        protected override void InitializeInterface() {
            // The palette is filled with empty slots first, so ItemsCount is known for the
            // cell-size calculation below.
            AddToolButtonsToPalette(new InventorySlot[MaxInventorySize], true);
            var backgroundInnerScale = BackgroundInner.GetVector2Scale();
            var topStripHeight = TopStrip.GetVector2WithAnchorsScale().y;
            backgroundInnerScale.y -= topStripHeight;

            // Width reserved for the right section: its width plus three small margins. The
            // palette gets the rest, minus one more margin.
            float ratio = _rightSection.width + Tools.SmallMargin * 3;
            var paletteFreeWidth = backgroundInnerScale.x - (ratio + Tools.SmallMargin);

            var paletteScale = new Vector2(paletteFreeWidth, backgroundInnerScale.y);
            // The cell side is the one that would tile the palette area with all items, and it is
            // used only when larger. E.g. a 600x400 area with 96 items gives sqrt(2500) = 50,
            // which fits 12 per line.
            var cellSize = Mathf.Sqrt((paletteScale.x * paletteScale.y) / Palette.ItemsCount);
            if (cellSize > Palette.CellSize) {
                Palette.CellSize = cellSize;
            }
            var itemsPerLine = Mathf.FloorToInt(paletteScale.x / Palette.CellSize);
            // When not even one cell fits, the reserved width is rescaled to exactly
            // widthWithoutScroll. That leaves the palette a cell, two small margins and the
            // scrollbar width, which gives at least one item per line as long as those margins are
            // not negative.
            if (itemsPerLine < 1) {
                var widthWithoutScroll = backgroundInnerScale.x - Palette.CellSize - Tools.SmallMargin * 3 - Palette.ScrollBarsXScale;
                var change = widthWithoutScroll / ratio;
                ratio *= change;

                paletteFreeWidth = backgroundInnerScale.x - (ratio + Tools.SmallMargin);
                itemsPerLine = Mathf.FloorToInt(paletteFreeWidth / Palette.CellSize);
            }

            Palette.Initialize(itemsPerLine);
            Palette.ResetPosition();
  
            var brewingScale = _brewingSlots.GetVector2Scale();
            var toolButtonScale = _source.Scale;

            // Fuel sits in the top-left corner of the brewing area, inset by half a button width
            // plus a big margin on each axis; the source sits at the centre.
            var x = -brewingScale.x / 2 + toolButtonScale.x / 2;

            x += Tools.BigMargin;

            var y = brewingScale.y / 2 - toolButtonScale.x / 2;

            y -= Tools.BigMargin;

            _fuel.SetLocalPosition(x, y);

            _source.SetLocalPosition(0, 0);

            y = -brewingScale.y / 2 + toolButtonScale.x / 2;

            y += Tools.BigMargin;

            // Results share a bottom row. m runs -1, 0, 1, giving x = -(diff - SmallMargin), 0 and
            // diff - SmallMargin, where diff is a third of the width truncated to int, e.g. 100
            // for a 300-wide area.
            var diff = (int)(brewingScale.x / 3);
            var i = 0;
            var m = -1;
            while (i < 3) {
                x = diff * m - Tools.SmallMargin * m;
                _results[i].SetLocalPosition(x, y);
                i++;
                m++;
            }

            // Only from here does the per-frame handler animate.
            _isInitialized = true;
        }

        protected override void PaletteOnToolButtonPressed(IToolButton button, float progress) {
            if (_selectedSlot == -1) {
                return;
            }

            // An occupied selected slot accepts only the same, stackable item, and only when the
            // fuel or source button is selected. An empty selected slot skips these checks.
            if (_entity[_selectedSlot] != null && (!_entity[_selectedSlot].IsItemEqual(button.ItemStack) || !_entity[_selectedSlot].IsStackable
                || !_fuel.Selected && !_source.Selected)) {
                return;
            }

            // The amount moved is the stack size times the press progress, rounded up and at least
            // 1. E.g. 64 items at progress 0.3 gives ceil(19.2) = 20.
            var perc = (byte)Mathf.CeilToInt(button.ItemStack.StackSize * progress);
            if (perc == 0) {
                perc = 1;
            }

            OnTileEntitySlotClicked(_entity, button.Index, perc, false, _selectedSlot);
        }

        public override void SetTileEntity(ITileEntity tileEntity) {
            _entity = (IBrewingTileEntity)tileEntity;
            _entity.NotifyUpdateTileEntity += BrewingTileEntityOnNotifyUpdateTileEntity;
            // Every slot is pushed through the update handler once, so the buttons show the newly
            // bound entity's contents immediately.
            for (var slot = 0; slot < _toolButtons.Count; slot++) {
                BrewingTileEntityOnNotifyUpdateTileEntity(slot);
            }
            _bubbleProgressShutter.SetVector2Scale(0f, _initialBubbleProgressShutterScale.y);
        }

        private void BrewingTileEntityOnNotifyUpdateTileEntity(int slot) {
            var toolButton = _toolButtons[slot];
            var itemStack = _entity[slot];

            // The description is refreshed only when the changed slot is the selected one.
            if (slot == _selectedSlot) {
                UpdateDescription(itemStack, _selectedSlot);
            }
            if (itemStack != null) {
                toolButton.Reinitialize(itemStack, itemStack.StackSize);
                return;
            }
            toolButton.Clear();
        }

        private void RemoveAllSelections() {
            _selectedSlot = -1;
            foreach (var toolButton in _toolButtons) {
                toolButton.Selected = false;
            }
        }

        private void ToolButtonOnClicked(IToolButton toolButton) {
            var itemStack = toolButton.ItemStack;
            // Clicking an already-selected button that holds a stack sends its whole stack size
            // with the flag set to true, then the description is shown as for an empty slot.
            if (itemStack != null && toolButton.Selected) {
                OnTileEntitySlotClicked(_entity, toolButton.Index, toolButton.ItemStack.StackSize, true);
                itemStack = null;
            }

            // Selection is exclusive: every button is deselected before the clicked one is marked
            // selected.
            RemoveAllSelections();
            toolButton.Selected = true;

            _selectedSlot = toolButton.Index;

            UpdateDescription(itemStack, _selectedSlot);

            OnUpdated();
        }

        protected void UpdateDescription(ItemStack itemStack, int slot) {
            // Slot numbers matching none of the cases leave the description text unchanged.
            switch (slot) {
                case (int)BrewingSlots.Ingredient:
                    _description.text = LangResources.Brewing.Ingredient;
                    break;
                case (int)BrewingSlots.Result0:
                case (int)BrewingSlots.Result1:
                case (int)BrewingSlots.Result2:
                    _description.text = itemStack != null ? itemStack.ItemName : LangResources.Brewing.Result;
                    break;
                case (int)BrewingSlots.Fuel:
                    _description.text = LangResources.Brewing.Fuel;
                    break;
            }
        }

        public override IList<IReleasable> Release() {
            _eventService.Update -= EventServiceOnUpdate;
            return base.Release();
        }

        public override void Close() {
            base.Close();
            // Close needs a bound entity, since it unsubscribes from _entity without a null check.
            _entity.NotifyUpdateTileEntity -= BrewingTileEntityOnNotifyUpdateTileEntity;
        }
    }
}
