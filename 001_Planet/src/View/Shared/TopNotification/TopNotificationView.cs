using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.TopNotification
{
    /// <summary>
    /// The banner at the top of the screen: it shows one text for a few seconds, then raises
    /// Complete.
    /// </summary>
    internal class TopNotificationView : OffsettableView, ITopNotificationView
    {
        /// <summary>
        /// Seconds a notification stays on screen.
        /// </summary>
        private const float DisplaySeconds = 3f;

        [Specify]
        private UIWidget _widget;
        [Specify("Label")]
        private UILabel _label;

        private readonly Font _unityFont;
        private readonly UIFont _nguiFont;
        private float _timeLeft;

        public TopNotificationView([Resource("Prefabs/View/Shared/TopNotification", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont)
            : base(obj)
        {
            _unityFont = unityFont;
            _nguiFont = nguiFont;
        }

        public event Action Complete;

        public bool IsShowingNotification { get; private set; }

        public void ShowNotification(string text, bool nguiFont = true)
        {
            // Text typed by players may hold characters the game font lacks.
            _label.ambigiousFont = nguiFont ? (UnityEngine.Object)_nguiFont : _unityFont;
            _label.text = text;
            _timeLeft = DisplaySeconds;
            IsShowingNotification = true;
        }

        public override void Update()
        {
            if (!IsShowingNotification)
            {
                return;
            }
            _timeLeft -= Time.deltaTime;
            if (_timeLeft > 0f)
            {
                return;
            }
            IsShowingNotification = false;
            var handler = Complete;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// A banner at the top pushes the notification down below it.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return offsetDirection == AdsManager.OffsetDirection.Top
                ? new List<OriginalAnchor> { new OriginalAnchor(_widget, false) }
                : null;
        }
    }
}
