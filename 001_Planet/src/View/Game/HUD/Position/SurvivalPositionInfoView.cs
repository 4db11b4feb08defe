/*
 * Position readout for survival mode. It hides the frame, moves the debug label further left in
 * debug builds, and anchors the widget at offsets -86, 144, -36 and 0 from its bottom anchor
 * target. Those anchors are then stored as the OriginalAnchors used by the base SetOffset.
 */
using Planet.View.UIRootInheritor;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Position
{
    class SurvivalPositionInfoView : PositionInfoView, ISurvivalPositionInfoView
    {
        private readonly AnchorAbsolute _originalAnchors;

        public SurvivalPositionInfoView([Resource("Prefabs/View/Game/HUD/PositionInfo", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj, uiRootInheritor)
        {
            PositionFrame.enabled = false;

            if (Debug.isDebugBuild)
            {
                PositionLabel.leftAnchor.absolute = -243;
            }

            Widget.SetUnifiedAnchor(Widget.bottomAnchor.target, new[] { -86, 144, -36, 0 });
            // Captured after the anchor is set so that SetOffset shifts from this layout.
            _originalAnchors = Widget.GetAnchorsAbsolute();
        }

        protected override AnchorAbsolute OriginalAnchors
        {
            get
            {
                return _originalAnchors;
            }
        }
    }
}
