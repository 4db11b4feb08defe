/*
 * Survival inventory window controller that also exposes its view's craft button as an ITransform.
 * All other behavior comes from the survival base class.
 */
using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Model.Inventory;
using Planet.View;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Uniject;
using Uniject.Impl;

namespace Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow
{
    public class TutorialInventoryWindowController : SurvivalInventoryWindowController,
        ITutorialInventoryWindowController
    {
        private readonly ISurvivalInventoryWindowView _view;

        public TutorialInventoryWindowController(IViewStack viewStack, ISurvivalInventoryWindowView view,
            IInventorySurvival inventory, IAdsToolsController adsToolsController) :
            base(viewStack, view, inventory, adsToolsController)
        {
            _view = view;           
        }

        /// <summary>
        /// Each read wraps the craft button's game object in a new UnityTransform.
        /// </summary>
        public ITransform CraftButton { get { return new UnityTransform(_view.CraftButton.gameObject); } }
    }
}
