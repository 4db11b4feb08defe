/*
 * Creative-mode menu controller that keeps its view typed as the creative view so it can forward
 * DisableChunkRent, taking everything else from GameMenuController.
 */
namespace Planet.Controller.Game.GameMenu {
	using Planet.View;
	using Planet.Controller.Shared.AdsTools;
	using Planet.View.Game.GameMenu;

	public class CreativeGameMenuController : GameMenuController, ICreativeGameMenuController {
		private readonly ICreativeGameMenuView _view;

		public CreativeGameMenuController(ICreativeGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController) {
			_view = view;
		}

		public void DisableChunkRent() {
			_view.DisableChunkRent();
		}
	}
}
