/*
 * Tutorial game menu controller that reuses the survival menu behaviour unchanged and differs only
 * in requiring the tutorial view, which it passes to the base.
 */
namespace Planet.Controller.Game.GameMenu {
	using Planet.View.Game.GameMenu;
	using Uniject;
	using Uniject.Impl;
	using Planet.Enums.View;
	using Planet.View;
	using Planet.Controller.Shared.AdsTools;

	internal class TutorialGameMenuController : SurvivalGameMenuController, ITutorialGameMenuController {
		public TutorialGameMenuController(ITutorialGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController) {
		}
	}
}
