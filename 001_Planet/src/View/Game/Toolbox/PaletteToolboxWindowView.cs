/*
 * Toolbox window that owns a Palette of tool buttons. The constructor hands the palette its button
 * factory and subscribes to its click and long-press events, which are re-raised as this window's
 * own events. Subclasses fill the palette through AddToolButtonsToPalette and may replace
 * Condition, a predicate on item stacks that by default accepts only non-null ones. Release clears
 * this window's listeners, then adds the palette to the list the base returns, so that list must
 * accept additions.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Interface;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox
{
    internal class PaletteToolboxWindowView : ToolboxWindowView, IPaletteToolboxWindowViewBase
    {
        [Specify("BackgroundInner/Palette", CreateIfMissing = true)]
        private Palette _palette;

        public PaletteToolboxWindowView(
            TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory)
            : base(obj, uiRoot, hotbarView)
        {
            // The factory has to be set before any AddToolButtonsToPalette call, since the palette
            // creates buttons through it.
            _palette.SetToolButtonFactory(toolButtonFactory);
            _palette.ToolButtonClicked += ToolButtonOnClicked;
            _palette.ToolButtonLongPressed += PaletteOnToolButtonLongPressed;
        }

        protected Palette Palette
        {
            get { return _palette; }
        }

        public event Action<IToolButton> ToolButtonClicked;
        public event Action<IToolButton> ToolButtonLongPressed;

        public override IList<IReleasable> Release()
        {
            ToolButtonClicked = null;
            ToolButtonLongPressed = null;
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_palette);
            return releasables;
        }

        private void PaletteOnToolButtonLongPressed(IToolButton toolButton)
        {
            OnToolButtonLongPressed(toolButton);
        }

        private void ToolButtonOnClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }

        protected void AddToolButtonsToPalette(IList<InventorySlot> inventorySlots, bool changeableInventorySlots)
        {
            _palette.AddButtons(inventorySlots, changeableInventorySlots);
        }

        protected virtual void OnToolButtonClicked(IToolButton obj)
        {
            Action<IToolButton> handler = ToolButtonClicked;
            if (handler != null) handler(obj);
        }

        protected virtual void OnToolButtonLongPressed(IToolButton toolButton)
        {
            Action<IToolButton> handler = ToolButtonLongPressed;
            if (handler != null) handler(toolButton);
        }

        /// <summary>
        /// Kept as a field so a subclass constructor can swap in its own predicate.
        /// </summary>
        protected Func<ItemStack, bool> Condition = item => item != null;
    }
}
