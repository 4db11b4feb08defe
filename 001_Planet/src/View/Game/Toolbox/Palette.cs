/*
 * Lays out a scrollable grid of tool buttons built from inventory slots and re-raises their click,
 * long-press and press input as its own events. A tool button factory must be set through
 * SetToolButtonFactory before AddButtons or Refresh creates anything. Initialize sets the column
 * count and arms a one-time realignment of the grid for when the scroll view reports a drag
 * amount. Button input is dropped while the scroll view still has momentum, so a flick that ends
 * on a button is not taken as a tap. Release hands the buttons to the caller for releasing and
 * empties the list that every lookup indexes.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.ToolButton;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Game.Toolbox
{
    internal class Palette : TestableComponent, IReleasable
    {
        [Specify("ScrollView/ItemsGrid")]
        private UIGrid _itemsGrid;
        [Specify("ScrollView")]
        private UIPanel _panel;
        [Specify("ScrollBar")]
        private UIScrollBar _scrollBar;
        [Specify("ScrollView")]
        private UIScrollViewAdv _scrollView;

        /// <summary>
        /// Wraps the grid's game object so the factory can parent new buttons under it. The
        /// constructor body reads _itemsGrid, so the field is already assigned by the time
        /// base(obj) returns.
        /// </summary>
        private readonly UnityTransform _itemsGridTransform;
        private IToolButtonFactory _toolButtonFactory;
        /// <summary>
        /// Holds the buttons in the order they were added. List position is the slot number that
        /// SelectButton, UpdateSlot and GetButtonBySlotIndex use.
        /// </summary>
        private readonly List<IToolButton> _toolButtons = new List<IToolButton>();

        public Palette(TestableGameObject obj) : base(obj)
        {
            _itemsGridTransform = new UnityTransform(_itemsGrid.gameObject);
        }

        public event Action<IToolButton> ToolButtonClicked;
        public event Action<IToolButton> ToolButtonLongPressed;
        public event Action<IToolButton, float> ToolButtonPressed;

        public float CellSize
        {
            get { return _itemsGrid.cellHeight; }
            // Cells are kept square, and each existing button is scaled one unit smaller than the
            // cell, e.g. 64 gives 63 by 63. Buttons added after this set are not rescaled here.
            set
            {
                _itemsGrid.cellHeight = _itemsGrid.cellWidth = value;
                for (int i = 0; i < _toolButtons.Count; i++)
                {
                    _toolButtons[i].Scale = new UnityEngine.Vector2(value - 1, value - 1);
                }
            }
        }

        public int ItemsCount
        {
            get { return _toolButtons.Count; }
        }

        public UIGrid ItemsGrid
        {
            get { return _itemsGrid; }
        }

        public UIPanel Panel
        {
            get { return _panel; }
        }

        public UIScrollBar ScrollBar
        {
            get { return _scrollBar; }
        }

        public UnityEngine.Vector3 ScrollBarScale
        {
            // Unity's bool conversion is false for a missing or destroyed scroll bar, so that case
            // yields a zero vector instead of reading the foreground widget.
            get
            {
                return ScrollBar
                    ? (UnityEngine.Vector3)NGUIExtensions.GetVector2Scale(ScrollBar.foregroundWidget, false)
                    : UnityEngine.Vector3.zero;
            }
        }

        public float ScrollBarsXScale
        {
            // Despite the name, this returns the background widget's width, not a scale factor.
            get { return ScrollBar.backgroundWidget.width; }
        }

        public UIScrollViewAdv ScrollView
        {
            get { return _scrollView; }
        }

        /// <summary>
        /// Unsubscribes itself first so it runs only once per Initialize call. It then moves the
        /// grid to the panel's clip region x, with y and z at zero, and resets the scroll view so
        /// the content starts from the aligned position.
        /// </summary>
        private void ScrollViewOnDragAmountSet()
        {
            _scrollView.DragAmountSet -= ScrollViewOnDragAmountSet;
            _itemsGrid.transform.localPosition = new UnityEngine.Vector3(Panel.baseClipRegion.x, 0, 0);
            ResetPosition();
        }

        private void ToolButtonOnClicked(IToolButton toolButton)
        {
            // Non-zero momentum means the touch belongs to a scroll, so any pending long press on
            // the button is reset and no event is raised. Clicks pass even for an empty slot,
            // unlike long press and press below.
            if (ScrollView.currentMomentum != UnityEngine.Vector3.zero)
            {
                toolButton.ResetLongPress();
                return;
            }
            OnToolButtonClicked(toolButton);
        }

        private void ToolButtonOnLongPress(IToolButton toolButton)
        {
            if (ScrollView.currentMomentum != UnityEngine.Vector3.zero)
            {
                toolButton.ResetLongPress();
                return;
            }
            // A long press is only forwarded for a button that holds an item stack.
            if (toolButton.ItemStack != null)
            {
                OnToolButtonLongPressed(toolButton);
            }
        }

        private void ToolButtonOnPressed(IToolButton toolButton, float progress)
        {
            if (ScrollView.currentMomentum != UnityEngine.Vector3.zero)
            {
                toolButton.ResetLongPress();
                return;
            }
            // As with long press, a press on an empty button is not forwarded, and progress is
            // passed through unchanged.
            if (toolButton.ItemStack != null)
            {
                OnToolButtonPressed(toolButton, progress);
            }
        }

        /// <summary>
        /// Appends one button per slot and keeps earlier buttons, so a second call adds a second
        /// set. A null slot is replaced by a new InventorySlot carrying its position, so every
        /// position still gets a button.
        /// </summary>
        public void AddButtons(IList<InventorySlot> inventorySlots, bool changeableInventorySlots)
        {
            for (int i = 0; i < inventorySlots.Count; i++)
            {
                InventorySlot inventorySlot = inventorySlots[i];
                if (inventorySlot == null)
                {
                    inventorySlot = new InventorySlot(i);
                }
                // Four-digit zero-padded names, e.g. 7 gives "0007", compare as strings in the
                // same order as their indices up to 9999.
                IToolButton toolButton = _toolButtonFactory.CreateToolButton<IToolButton>(_itemsGridTransform,
                                                                                          i.ToString("0000"),
                                                                                          inventorySlot, ScrollView,
                                                                                          0, 1f,
                                                                                          changeableInventorySlots);
                _toolButtons.Add(toolButton);
                toolButton.Clicked += ToolButtonOnClicked;
                toolButton.LongPress += ToolButtonOnLongPress;
                toolButton.Pressed += ToolButtonOnPressed;
            }
        }

        public void Initialize(int maxItemsPerLine)
        {
            _itemsGrid.maxPerLine = maxItemsPerLine;
            _itemsGrid.Reposition();
            _scrollView.DragAmountSet += ScrollViewOnDragAmountSet;
        }

        /// <summary>
        /// Reuses the buttons already created rather than adding any. A button whose position is
        /// past the end of inventorySlots is cleared, e.g. 10 buttons and 8 slots clears buttons 8
        /// and 9. Every other button takes its slot's stack and index, and slots beyond the current
        /// button count get no button.
        /// </summary>
        public void Refresh(IList<InventorySlot> inventorySlots)
        {
            for (int i = 0; i < ItemsCount; i++)
            {
                IToolButton toolButton = _toolButtons[i];
                if (i > inventorySlots.Count - 1)
                {
                    toolButton.Clear();
                    continue;
                }
                toolButton = i < _toolButtons.Count
                                 ? _toolButtons[i]
                                 : _toolButtonFactory.CreateToolButton<IToolButton>(_itemsGridTransform, "ToolButton", 0, false);
                ItemStack itemStack = inventorySlots[i].ItemStack;
                toolButton.Reinitialize(itemStack);
                toolButton.SetIndex(inventorySlots[i].Index);
            }
        }

        public void ResetPosition()
        {
            ScrollView.ResetPosition();
        }

        public void SelectButton(int slot, bool selected)
        {
            // Selection is ignored while there are no buttons. Otherwise slot must be a valid list
            // position.
            if (_toolButtons.Count == 0)
            {
                return;
            }

            IToolButton toolButton = _toolButtons[slot];
            toolButton.Selected = selected;
        }

        public IToolButton GetButtonBySlotIndex(int index)
        {
            // Looks up by list position and returns null past the end.
            return index < _toolButtons.Count ? _toolButtons[index] : null;
        }

        public void SetToolButtonFactory(IToolButtonFactory toolButtonFactory)
        {
            _toolButtonFactory = toolButtonFactory;
        }

        public void UpdateSlot(ItemStack itemStack, int slot)
        {
            // Ignored before any buttons exist. Otherwise the stack replaces the button's content
            // in place.
            if (_toolButtons.Count == 0)
            {
                return;
            }
            IToolButton toolButton = _toolButtons[slot];
            toolButton.Reinitialize(itemStack);
        }

        protected virtual void OnToolButtonClicked(IToolButton toolButton)
        {
            // The delegate is copied to a local before the null check, so a listener removed
            // between the check and the call cannot cause a null invocation.
            Action<IToolButton> handler = ToolButtonClicked;
            if (handler != null) handler(toolButton);
        }

        private void OnToolButtonLongPressed(IToolButton toolButton)
        {
            Action<IToolButton> handler = ToolButtonLongPressed;
            if (handler != null) handler(toolButton);
        }

        private void OnToolButtonPressed(IToolButton toolButton, float progress)
        {
            Action<IToolButton, float> handler = ToolButtonPressed;
            if (handler != null) handler(toolButton, progress);
        }

        public IList<IReleasable> Release()
        {
            ToolButtonClicked = null;
            ToolButtonLongPressed = null;

            var releasables = new List<IReleasable>();
            foreach (var toolButton in _toolButtons)
            {
                // Each button is cast to IReleasable, so a button type without that interface
                // would throw InvalidCastException here. The caller releases the returned buttons.
                releasables.Add((IReleasable)toolButton);
            }
            // Emptying the list drops ItemsCount to zero, so later SelectButton and UpdateSlot
            // calls return early.
            _toolButtons.Clear();
            
            return releasables;
        }
    }
}
