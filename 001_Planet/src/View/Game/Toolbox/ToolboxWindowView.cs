/*
 * Base for toolbox windows. The constructor anchors the outer background relative to the UI root
 * and the hotbar widget, and routes the close button to OnEscapePressed. SetOffset converts an
 * incoming offset into the window's local units and re-anchors the inner background.
 * GetOriginalAnchors names the anchors the offset logic works from for each direction.
 */
using System.Collections.Generic;
using Planet.Ads;
using Planet.View.Game.HotbarView;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using Planet.Enums.View;
using Planet.View.Factory;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools.NGUIExtensions;
using Uniject.Impl;
using Planet.View.Shared.ToolButton;
using Planet.Enums;

namespace Planet.View.Game.Toolbox
{
    public class ToolboxWindowView : OffsettableView, IToolboxViewBase
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner")]
        private UISprite _backgroundInner;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/TopStrip")]
        private UISprite _topStrip;

        public ToolboxWindowView(TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView)
            : base(obj)
        {
            NGUIExtensions.SetAnchorAdvanced(_background,
                                             new AnchorAdvanced(uiRoot.Transform, uiRoot.Transform,
                                                                hotbarView.Widget.cachedTransform, uiRoot.Transform,
                                                                new[] { -1, 1, 0, 1 },
                                                                NGUIExtensions.AnchorRelative.LeftRightTop));
            _closeButton.Clicked += CloseButtonOnClicked;
        }

        protected UISprite Background
        {
            get { return _background; }
        }

        protected UISprite BackgroundInner
        {
            get { return _backgroundInner; }
        }

        protected UILabel Label
        {
            get { return _label; }
        }

        protected UISprite TopStrip
        {
            get { return _topStrip; }
        }

        public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            // The offset is divided by the parent's x scale, e.g. 100 with a parent scale of 0.5
            // becomes 200, and the cast truncates any fraction. The inner background's anchors are
            // then reset so it follows the moved outer background.
            base.SetOffset((int)(offset / Obj.Transform.Parent.LocalScale.x), offsetDirection);
            _backgroundInner.ResetAndUpdateAnchors();
        }

        private void CloseButtonOnClicked()
        {
            OnEscapePressed();
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            switch (offsetDirection)
            {
                // Top offsets work from the outer background's anchor, Bottom returns null so no
                // anchor is listed, and any other direction throws.
                case AdsManager.OffsetDirection.Top:
                    return new List<OriginalAnchor>
                        {
                            new OriginalAnchor(_background, true)
                        };
                case AdsManager.OffsetDirection.Bottom:
                    return null;
                default:
                    throw new System.ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
            }
        }
    }
}
