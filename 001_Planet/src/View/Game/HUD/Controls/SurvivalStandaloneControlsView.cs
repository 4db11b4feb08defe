/*
 * A survival variant of the standalone controls that reuses the same prefab and base setup, then
 * hides the fly indicator once the base constructor has bound it.
 */
using Uniject;
using Uniject.Impl;
using Planet.View.UIRootInheritor;

namespace Planet.View.Game.HUD.Controls
{
	public class SurvivalStandaloneControlsView : StandaloneControlsView, ISurvivalStandaloneControlsView
	{
		public SurvivalStandaloneControlsView(
			[Resource("Prefabs/View/Game/HUD/StandaloneControls",
				ScenePath = "UI Root/Game",
				DontCreateDuplicates = true)] TestableGameObject obj, IUIRootInheritor uiRootInheritor)
			: base(obj, uiRootInheritor)
		{
			FlyIndicator.SetActive(false);
		}
	}
}
