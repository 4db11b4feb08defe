/*
 * Survival-mode game menu controller that only narrows the view type to the survival view and
 * otherwise relies entirely on GameMenuController.
 */
namespace Planet.Controller.Game.GameMenu {
	using Planet.View.Game.GameMenu;
	using Uniject;
	using Uniject.Impl;
	using Planet.View;
	using Planet.Controller.Shared.AdsTools;

	public class SurvivalGameMenuController : GameMenuController, ISurvivalGameMenuController {
		public SurvivalGameMenuController(ISurvivalGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController) {
		}
	}
}
