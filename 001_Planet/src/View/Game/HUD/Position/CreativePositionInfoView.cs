/*
 * Position readout for creative mode. Its frame is visible and raises PositionBarClicked when
 * clicked. The widget is anchored at fixed offsets from its bottom anchor target, and the
 * resulting anchors become the OriginalAnchors that the base SetOffset shifts from.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.Position
{
    class CreativePositionInfoView : PositionInfoView, ICreativePositionInfoView
    {
        public event Action PositionBarClicked;
        private readonly AnchorAbsolute _originalAnchors;

        public CreativePositionInfoView([Resource("Prefabs/View/Game/HUD/PositionInfo", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj, uiRootInheritor)
        {
            PositionFrame.enabled = true;
            // Each click on the frame object is forwarded to the PositionBarClicked event.
            UIEventListener.Get(PositionFrame.gameObject).onClick += go => OnPositionBarClicked();

            if (Debug.isDebugBuild)
            {
                PositionLabel.leftAnchor.absolute = -73;
            }

            Widget.SetUnifiedAnchor(Widget.bottomAnchor.target, new[] { -147, 83, -36, 0 });
            // Recorded after the unified anchor is set, so SetOffset always starts from these
            // values.
            _originalAnchors = Widget.GetAnchorsAbsolute();
        }

        public override IList<IReleasable> Release()
        {
            // Drops all subscribers on release so the released view holds no references to
            // listeners.
            PositionBarClicked = null;
            return base.Release();
        }

        private void OnPositionBarClicked()
        {
            if (PositionBarClicked != null)
            {
                PositionBarClicked();
            }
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
