/*
 * Connects a hotbar view to the rest of the game: it forwards layout, color and content calls to
 * the view and re-raises the view's inventory-button, tool-click and long-press events as its own.
 * The view's Ready event is handled as a one-shot: the first report stores the button count, and
 * later Ready subscribers are called at once with it. SetAnchor is ignored while a count is
 * stored, and SetOffset clears the count and listens for the view's next Ready. Initialize stores
 * the inventory that every Update call passes to the view, so it should run before those calls.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View;
using Planet.View.Game;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.ToolButton;
using System;
using System.Collections.Generic;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using IReleasable = Uniject.Interface.IReleasable;

namespace Planet.Controller.Game.Toolbox.Hotbar
{
    public class HotbarController : ViewController, IHotbarController
    {
        private readonly IHotbarView _view;

        private Model.Inventory.IInventoryPlayer _inventory;

        /// <summary>
        /// int.MinValue means the view has not reported ready since construction or since the last
        /// SetOffset; any other value is the button count from that report.
        /// </summary>
        private int _buttonsCount = int.MinValue;

        public HotbarController(IHotbarView view) : base(view)
        {
            _view = view;

            _view.Ready += ViewOnReady;
            _view.ShowInventoryButtonClicked += ViewOnShowInventoryButtonClicked;
            _view.ToolButtonClicked += ViewOnToolButtonClicked;
            _view.ToolButtonLongPress += ViewOnToolButtonLongPress;
        }

        public UIWidget Widget { get { return _view.Widget; } }

        public event Action<int> Ready
        {
            add
            {
                _ready += value;
                // A handler added after the view is ready is called at once with the stored count.
                // Only the new handler is called; earlier subscribers are not raised again.
                if (_buttonsCount != int.MinValue && value != null)
                {
                    value(_buttonsCount);
                }
            }
            remove { _ready -= value; }
        }

        public event Action ShowInventoryButtonClicked;
        public event Action<IToolButton> ToolButtonClicked;
        public event Action<IToolButton> ToolButtonLongPress;

        public Rect DeadArea { get { return _view.DeadArea; } }

        public int HotbarWidth { get; private set; }

        public ITransform InventoryButton
        {
            // A new UnityTransform wrapper around the inventory button's game object is made on
            // every read.
            get { return new UnityTransform(_view.InventoryButton.gameObject); }
        }

        public IToolButton GetToolButton(int index)
        {
            return _view.GetToolButton(index);
        }

        public ITransform GetWorkbenchSlotTransform(int index)
        {
            return _view.GetWorkbenchSlotTransform(index);
        }

        public override IList<IReleasable> Release()
        {
            // Subscriber lists are cleared so the released controller drops its references to
            // listeners; the view is then added to the base list so it is released with the
            // controller.
            ShowInventoryButtonClicked = null;
            ToolButtonClicked = null;
            ToolButtonLongPress = null;
            _ready = null;

            var list = base.Release();
            list.Add(_view);

            return list;
        }

        public void Initialize(Model.Inventory.IInventoryPlayer inventory)
        {
            _inventory = inventory;
            // The inventory is replaced on every call, but the view is built only while
            // HotbarWidth is still 0 or less, so a second call only changes what later Update
            // calls pass.
            if (HotbarWidth > 0)
            {
                return;
            }
            HotbarWidth = _view.Initialize(inventory);
        }

        public void Reset()
        {
            _view.Reset();
        }

        public void SetAnchor(AnchorAdvanced anchor, Transform blockNameLabelParent)
        {
            // Once a button count is stored, the anchor and size are not recalculated until
            // SetOffset clears the count.
            if (_buttonsCount != int.MinValue)
            {
                return;
            }
            _view.SetAnchor(anchor, blockNameLabelParent);
            _view.CalculateSize();
        }

        public void SetBlockNameText(string value)
        {
            _view.SetBlockNameText(value);
        }

        public void SetColor(Color hudColor)
        {
            _view.SetColor(hudColor);
        }

        public void SetLeftHandMode(bool isLeftHandMode)
        {
            _view.SetLeftHandMode(isLeftHandMode);
        }

        public void SetOffset(int offset)
        {
            // Clearing the count and subscribing again lets the view's next Ready after the offset
            // change be stored and raised, since ViewOnReady removes itself each time it runs.
            _buttonsCount = int.MinValue;
            _view.Ready += ViewOnReady;
            _view.SetOffset(offset);
        }

        public void Update(IToolButton toolButton)
        {
            // Uses the inventory from the last Initialize call, which is null before any call.
            _view.Update(_inventory, toolButton);
        }

        public void UpdateHotbar(int slot, bool selectSlot = true)
        {
            _view.Update(_inventory, slot, selectSlot);
        }

        public void UpdateHotbar()
        {
            _view.Update(_inventory);
        }

        public void DeselectButton(IToolButton button)
        {
            _view.DeselectButton(button);
        }

        private void ViewOnShowInventoryButtonClicked()
        {
            OnShowInventoryButtonClicked();
        }

        private void ViewOnToolButtonClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }

        protected virtual void ViewOnToolButtonLongPress(IToolButton obj)
        {
            Action<IToolButton> handler = ToolButtonLongPress;
            if (handler != null) handler(obj);
        }

        /// <summary>
        /// Private backing event behind the custom Ready accessors, which add the immediate call
        /// for late subscribers.
        /// </summary>
        private event Action<int> _ready;

        private void OnReady(int buttonsCount)
        {
            Action<int> handler = _ready;
            if (handler != null) handler(buttonsCount);
        }

        private void OnShowInventoryButtonClicked()
        {
            Action handler = ShowInventoryButtonClicked;
            if (handler != null) handler();
        }

        private void OnToolButtonClicked(IToolButton obj)
        {
            Action<IToolButton> handler = ToolButtonClicked;
            if (handler != null) handler(obj);
        }

        private void ViewOnReady(int buttonsCount)
        {
            // The handler removes itself so it runs once per subscription; the count is stored
            // before raising, so a handler added during the raise is called at once by the add
            // accessor.
            _view.Ready -= ViewOnReady;
            _buttonsCount = buttonsCount;
            OnReady(buttonsCount);
        }
    }
}
