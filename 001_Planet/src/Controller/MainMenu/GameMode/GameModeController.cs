/*
 * Game mode menu controller that passes each button click from the view on as its own Closed event
 * carrying the button type, without closing the view itself.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.View;
using Planet.View.MainMenu.GameModeView;
using System;

namespace Planet.Controller.MainMenu.GameMode
{
    public class GameModeController : InteractableViewController, IGameModeController
    {
        readonly IGameModeView _view;

        public GameModeController(IGameModeView view, IViewStack viewStack, IAdsToolsController adsToolsController)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _view.ButtonClicked += ViewOnButtonClicked;
        }

        /// <summary>
        /// Separate from the base class's parameterless Closed, which Close raises.
        /// </summary>
        public event Action<GameModeButtonType> Closed;

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            Closed = null;

            var release = base.Release();
            // The view is added so the caller releases it with this controller.
            release.Add(_view);

            return release;
        }

        void ViewOnButtonClicked(GameModeButtonType buttonType)
        {
            if (Closed != null)
            {
                Closed(buttonType);
            }
        }
    }
}
