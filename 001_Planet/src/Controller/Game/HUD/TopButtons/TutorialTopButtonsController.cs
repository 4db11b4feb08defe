/*
 * Derives from the survival controller and forwards its tutorial view and pooled chat drop-down
 * item factory unchanged, so it behaves like the survival top buttons.
 */
using Planet.Enums;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class TutorialTopButtonsController : SurvivalTopButtonsController, ITutorialTopButtonsController
    {
        public TutorialTopButtonsController(ITutorialTopButtonsView view,
            IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory) : base(view,
            dropDownItemFactory)
        {
        }
    }
}
