/*
 * A survival variant of the touch controls that hides the fly button and moves the sneak button
 * into its place. It also reports a buttons-widget height of 180 instead of 250, which the base
 * constructor reads when it builds the anchors.
 */
using Uniject;
using Uniject.Impl;
using Planet.View.UIRootInheritor;

namespace Planet.View.Game.HUD.Controls
{
	public class SurvivalTouchControlsView : TouchControlsView, ISurvivalControlsView
	{
		protected override int WidgetHeight
		{
			get { return 180; }
		}

		public SurvivalTouchControlsView(
			[Resource("Prefabs/View/Game/HUD/Controls",
				ScenePath = "UI Root/Game")] TestableGameObject obj, IJoystick joystick, IUIRootInheritor uiRootInheritor)
			: base(obj, joystick, uiRootInheritor)
		{
			FlyButton.transform.gameObject.SetActive(false);
			SneakButton.transform.localPosition = FlyButton.transform.localPosition;
		}
	}
}
