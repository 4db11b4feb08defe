/*
 * Passes its view and pooled chat drop-down item factory straight to TopButtonsController, typing
 * it for the survival top buttons and adding no behaviour of its own.
 */
using Planet.Enums;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class SurvivalTopButtonsController : TopButtonsController, ISurvivalTopButtonsController
    {
        public SurvivalTopButtonsController(ISurvivalTopButtonsView view,
            IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory) : base(view,
            dropDownItemFactory)
        {
        }
    }
}
