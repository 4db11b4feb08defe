/*
 * Abstract base for inventory windows. The constructor subscribes to the view's tool-button click
 * and long-press events. They are re-raised through protected virtual methods, so subclasses can
 * override those methods to change or intercept the forwarding. ResetPosition is passed straight
 * to the view. Release clears the click subscribers before the base release runs.
 */
using System.Collections.Generic;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.Game.Toolbox;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.View;
using Planet.View.Game.Toolbox;
using Planet.View.Shared;
using Planet.View.Shared.ToolButton;
using Uniject.Interface;

namespace Planet.Controller.Game.Toolbox.InventoryWindow
{
    // This is a general Toolbox Window design for inventory-related windows.
    public abstract class InventoryWindowController : ToolboxWindowController, IInventoryWindowController
    {
        /// <summary>
        /// Kept as the inventory window view interface, so the view events and ResetPosition can be
        /// used without casting the base class's view.
        /// </summary>
        private readonly IInventoryWindowView _view;

        protected InventoryWindowController(IViewStack viewStack, IInventoryWindowView view,
            IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController)
        {
            _view = view;
            _view.ToolButtonClicked += ViewOnToolButtonClicked;
            _view.ToolButtonLongPressed += ViewOnToolButtonLongPressed;
        }

        public event System.Action<IToolButton> ToolButtonClicked;
        public event System.Action<IToolButton> ToolButtonLongPressed;

        public void ResetPosition()
        {
            _view.ResetPosition();
        }

        public override IList<IReleasable> Release()
        {
            ToolButtonClicked = null;

            return base.Release();
        }

        private void ViewOnToolButtonClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }

        private void ViewOnToolButtonLongPressed(IToolButton toolButton)
        {
            OnToolButtonLongPressed(toolButton);
        }

        /// <summary>
        /// Subclasses that override this method decide whether ToolButtonClicked is raised at all.
        /// </summary>
        protected virtual void OnToolButtonClicked(IToolButton toolButton)
        {
            System.Action<IToolButton> handler = ToolButtonClicked;
            if (handler != null) handler(toolButton);
        }

        protected virtual void OnToolButtonLongPressed(IToolButton obj)
        {
            System.Action<IToolButton> handler = ToolButtonLongPressed;
            if (handler != null) handler(obj);
        }
    }
}
