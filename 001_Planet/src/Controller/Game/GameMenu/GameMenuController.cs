/*
 * Shared base for the game menu controllers. Any button click on the view closes the menu and then
 * raises Closed with that button's type. Escape raises Closed with Back after the base handling.
 */
namespace Planet.Controller.Game.GameMenu {
	using Planet.View.Game.GameMenu;
	using System;
	using System.Collections.Generic;
	using Planet.Controller.Shared.AdsTools;
	using Planet.Enums.View;
	using Planet.View;
	using Uniject.Interface;

	public abstract class GameMenuController : OffsettableViewController, IGameMenuController {
		public event Action<GameMenuButtonType> Closed;

		private IGameMenuView _view;

		protected GameMenuController(IGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(viewStack, adsToolsController, view) {
			_view = view;
			_view.ButtonClicked += ViewOnButtonClicked;
			ShowsCloseAdsButton = false;
		}

		public void Initialize(bool showChunkListButton = false) {
			_view.Initialize(showChunkListButton);
		}

		public override IList<IReleasable> Release() {
			var releasables = base.Release();
			releasables.Add(_view);
			// The view is handed back for release and the reference dropped, so calling Initialize
			// after this would hit a null view.
			_view = null;
			return releasables;
		}

		private void ViewOnButtonClicked(GameMenuButtonType buttonType) {
			// Close runs before Closed fires, so listeners are notified after the menu has already
			// closed.
			Close();
			OnClosed(buttonType);
		}

		protected virtual void OnClosed(GameMenuButtonType buttonType) {
			Closed?.Invoke(buttonType);
		}

		protected override void OnEscapePressed() {
			base.OnEscapePressed();
			OnClosed(GameMenuButtonType.Back);
		}
	}
}
