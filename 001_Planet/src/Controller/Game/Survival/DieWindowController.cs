/*
 * Fills a dialog window with a death message, the chunk coordinates, a respawn button and a
 * quit-to-title button, then opens it through the base dialog controller. The base receives the
 * same view along with the view stacks and ads controller, so it can handle the showing. The
 * parameters are set before the view is shown.
 */
using Planet.Controller.Entity;
using Planet.Controller.Shared;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums;
using Planet.View.Background;
using Planet.View.Game.Survival;
using Planet.View.Shared;
using Planet.View.Shared.Windows;
using Planet.View.Shared.Windows.DialogWindow;
using UnityEngine;
using Planet.View;
using Uniject.Interface;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Controller.Shared.AdsTools;

namespace Planet.Controller.Game.Survival
{
    internal class DieWindowController : DialogWindowController, IDieWindowController
	{
		private readonly IDieWindowView _view;

        public DieWindowController(
            IDieWindowView view,
            IViewStack viewStack,
            IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
		{
            _view = view;
		}

        public void Show(string deathMessage, Vector2i chunkPosition)
        {
            // Example: message "Drowned" at chunk X 3, Z -2 gives "Drowned", a CRLF line break,
            // then "[3, -2]"; null is passed as the second argument.
            _view.SetParameters(
                $"{deathMessage}\r\n[{chunkPosition.X}, {chunkPosition.Z}]",
                null,
                LangResources.Common.Respawn,
                LangResources.Common.QuitToTitle);

            ShowView();
        }
    }
}
