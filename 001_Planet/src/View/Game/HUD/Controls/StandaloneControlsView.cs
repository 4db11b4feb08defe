/*
 * A desktop HUD view that anchors the bottom-right indicator widget to the UI root, then toggles
 * the crosshair, shifts the indicators vertically and rescales them. The constructor anchors the
 * widget first and then records those anchors. Because of that, every SetOffset call is measured
 * from the same baseline and repeated offsets do not add up.
 */
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using Planet.View.UIRootInheritor;

namespace Planet.View.Game.HUD.Controls
{
	public class StandaloneControlsView : View, IStandaloneControlsView
	{
		[Specify("Cross")]
		private UISprite _cross;
		[Specify("BottomRightIndicators")]
		private UIWidget _indicatorsWidget;
		[Specify("BottomRightIndicators/1.FlyIndicator")]
		protected UnityEngine.GameObject FlyIndicator;
		private readonly AnchorAdvanced _originalAnchors;

		public StandaloneControlsView([Resource("Prefabs/View/Game/HUD/StandaloneControls",
			ScenePath = "UI Root/Game",
			DontCreateDuplicates = true)] TestableGameObject obj, IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			_indicatorsWidget.SetAnchor(uiRootInheritor.Transform);
			// The widget is anchored before this snapshot, so the baseline holds the UI-root
			// anchors.
			_originalAnchors = _indicatorsWidget.GetAnchorsAdvanced();
		}

		public UIWidget Widget
		{
			get { return _indicatorsWidget; }
		}

		public bool IsSneakMode { get; set; }

		public void EnableCross(bool value)
		{
			_cross.gameObject.SetActive(value);
		}

		public void SetOffset(int offset)
		{
			_indicatorsWidget.SetVerticalOffset(_originalAnchors, offset);
		}

		public void SetScale(float indicatorsScale)
		{
			// The scale is the reciprocal of the argument: an indicatorsScale of 2 gives a local
			// scale of 0.5.
			_indicatorsWidget.transform.localScale = UnityEngine.Vector3.one/indicatorsScale;
		}

		public void SetSneakIndicatorActive(bool value)
		{
			// Only the flag is stored; no indicator is shown or hidden here.
			IsSneakMode = value;
		}
	}
}
