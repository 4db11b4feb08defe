/*
 * Base for modal windows. It binds the title label, the negative button and a blocking collider
 * anchored to the UI root, and places the window vertically from an offset. The negative button
 * routes into OnEscapePressed, which derived views override to raise their results.
 */
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows
{
    public abstract class ModalView : OffsettableView, IModalView
    {
        [Specify("BlockingCollider")] protected UIWidget BlockingCollider;
        [Specify("NegativeButton")] private UIButtonAdv _negativeButton;
        [Specify("WindowLabel")] private UILabel _windowLabel;

        protected ModalView(TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj) {
            _negativeButton.Clicked += NegativeButtonOnClicked;
            // Anchoring to the root makes the collider cover the screen behind the window.
            BlockingCollider.SetAnchor(uiRoot.Transform);
        }

        public UIButtonAdv NegativeButton {
            get { return _negativeButton; }
        }

        protected UILabel WindowLabel {
            get { return _windowLabel; }
        }

        public Vector3 Position {
            get { return Obj.Transform.LocalPosition; }
            set { Obj.Transform.LocalPosition = value; }
        }

        void NegativeButtonOnClicked() {
            OnEscapePressed();
        }

        protected void SetParameters(string windowName, string buttonText = null) {
            WindowLabel.text = windowName;
            // A negative button without a label is left untouched. Otherwise a null text falls
            // back to Ok.
            if(_negativeButton.Label != null) {
                _negativeButton.Label.text = buttonText ?? LangResources.Windows.Ok;
            }
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection) {
            // Supplies no anchors, because this view moves through Position in SetOffset instead.
            return null;
        }

        public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection) {
            base.SetOffset(offset, offsetDirection);
            // Shifts the center by half the offset: an offset of 100 gives y -50 from Top and +50
            // from any other direction.
            Position = new Vector3(Obj.Transform.LocalPosition.x,
                (offsetDirection == AdsManager.OffsetDirection.Top ? -1 : 1) * offset * 0.5f, Obj.Transform.LocalPosition.z);
        }
    }
}
