using System.Collections.Generic;
using Planet.Ads;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.SpinnerView
{
    /// <summary>
    /// The waiting overlay: a title, a spinning icon and, for a wait the player may give up, a
    /// cancel button that acts as Escape. A blocking collider over the whole screen takes the taps
    /// meant for what lies beneath.
    /// </summary>
    public class SpinnerView : OffsettableView, ISpinnerView
    {
        /// <summary>
        /// Degrees the icon turns per second.
        /// </summary>
        private const float RotationSpeed = 360f;

        [Specify("BlockingCollider")]
        private UIWidget _blockingCollider;
        [Specify("CancelButton")]
        private UIButtonAdv _cancelButton;
        [Specify("Icon")]
        private UISprite _icon;
        [Specify("Title")]
        private UILabel _title;

        public SpinnerView([Resource("Prefabs/View/Shared/Spinner", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _blockingCollider.SetAnchor(uiRootInheritor.Transform);
            _cancelButton.Clicked += OnEscapePressed;
        }

        /// <summary>
        /// The seconds the wait is expected to take.
        /// </summary>
        public long WaitSeconds { get; private set; }

        public void SetParameters(string title, long waitSeconds, string cancelButtonText = null)
        {
            _title.text = title;
            WaitSeconds = waitSeconds;
            _cancelButton.Enabled = cancelButtonText != null;
            if (cancelButtonText != null)
            {
                _cancelButton.Text = cancelButtonText;
            }
        }

        public override void Update()
        {
            _icon.transform.Rotate(0f, 0f, -RotationSpeed * Time.deltaTime);
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return null;
        }
    }
}
