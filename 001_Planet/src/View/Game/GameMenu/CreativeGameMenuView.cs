/*
 * Creative-mode game menu view whose enabled buttons come from a mutable flags mask that starts
 * with map, player list, options and chunk rent.
 */
namespace Planet.View.Game.GameMenu {
	using Planet.Enums.View;
	using Planet.View.UIRootInheritor;
	using Uniject;
	using Uniject.Impl;

	public class CreativeGameMenuView : GameMenuView, ICreativeGameMenuView {
		private GameMenuButtonType _gameMenuButtonType = GameMenuButtonType.Map | GameMenuButtonType.PlayerList | GameMenuButtonType.Options | GameMenuButtonType.RentChunk;

		protected  override GameMenuButtonType EnabledButtons { get { return _gameMenuButtonType; } }

		public CreativeGameMenuView([Resource("Prefabs/View/Game/GameMenu", DontCreateDuplicates = true, ScenePath = "UI Root/Game/Windows")] TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj, uiRoot) {
		}

		public void DisableChunkRent() {
			// XOR toggles the RentChunk bit. From Map|PlayerList|Options|RentChunk, one call
			// leaves Map|PlayerList|Options, and a second call would set the bit again.
			_gameMenuButtonType ^= GameMenuButtonType.RentChunk;
			SetButtonsState();
		}
	}
}
