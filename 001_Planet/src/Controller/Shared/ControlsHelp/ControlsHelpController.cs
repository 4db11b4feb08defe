/*
 * Shows the controls help screen with the ad banner offset, then has the view fill in its help
 * item for either in-game or menu use.
 */
using Uniject.Impl;
using Uniject.Interface;
using Planet.View.MainMenu.ControlsHelpView;
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.Service.Options;

namespace Planet.Controller.Shared.ControlsHelp
{
    public class ControlsHelpController : OffsettableViewController, IControlsHelpController
    {
        private readonly IControlsHelpView _view;

        public ControlsHelpController(IViewStack viewStack, IControlsHelpView view, IAdsToolsController adsToolsController) : base(viewStack, adsToolsController, view)
        {
            _view = view;
        }

        public void Show(bool inGame)
        {
            ShowView();
            // Called after ShowView, so the item is filled once the view is open.
            _view.InitializeControlsHelpItem(inGame);
        }
    }
}
