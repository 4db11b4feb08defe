/*
 * Drives an ad overlay made of a background strip anchored to the UI root and a close button.
 * SetBackgroundState stretches the strip along the top or bottom edge by the ad's offset, or hides
 * it. While the strip is shown, each background change raises DeadAreaChanged with the strip's
 * widget rect; hiding it raises the event with an empty Rect. ShowCloseButton places the button
 * from a screen position through the UI camera, and button clicks raise Clicked.
 */
using UnityEngine;

namespace Planet.View.Shared.AdsTools
{
    using Planet.Ads;
    using Planet.Enums;
    using Planet.Tools;
    using Planet.Tools.Extensions;
    using Planet.Tools.Map;
    using Planet.Tools.NGUIExtensions;
    using Planet.View.UIRootInheritor;
    using Uniject;
    using Uniject.Impl;

    internal class AdsToolsView : View, IAdsToolsView
    {
        [Specify("Background")]
        private UISprite _background;
        [Specify("Button")]
        private UIButtonAdv _button;
        private readonly IUIRootInheritor _uiRootInheritor;

        public event System.Action Clicked;

        public event System.Action<Rect> DeadAreaChanged;

        public AdsToolsView(
            [Resource("Prefabs/View/Shared/AdsTools", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _uiRootInheritor = uiRootInheritor;
            _button.Clicked += ButtonOnClicked;
            // Anchoring to the root here makes the relative values in SetBackgroundState refer to
            // the root's edges: 0 is the bottom and 1 is the top.
            _background.SetAnchor(uiRootInheritor.Transform);
        }
        
        public void HideCloseButton()
        {
            _button.Enabled = false;
        }
        
        public void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            // A zero or negative offset hides the strip instead.
            if (offset > 0)
            {
                var anchors = _background.GetAnchorsAbsolute();
                
                switch (offsetDirection)
                {
                    case AdsManager.OffsetDirection.Top:
                        // Both edges hang from the top edge; offset 50 spans from -51 to +1 around
                        // it, 52 units in all.
                        anchors.TopRelative = 
                            anchors.BottomRelative = 1;
                        anchors.BottomAbsolute = -Mathf.CeilToInt(offset) - 1; 
                        anchors.TopAbsolute = 1; 
                        break;
                    case AdsManager.OffsetDirection.Bottom:
                        // Both edges hang from the bottom edge, spanning from -1 to offset + 1
                        // above it.
                        anchors.TopRelative =
                            anchors.BottomRelative = 0;
                        anchors.BottomAbsolute = -1; 
                        anchors.TopAbsolute = Mathf.CeilToInt(offset) + 1; 
                        break;
                    default:
                        SLogger.LogError(SLogger.LogComponents.GUI,
                            string.Format("Unsupported AdsManager.OffsetDirection.{0}!",
                            offsetDirection));
                        // An unknown direction leaves the background and its handlers untouched.
                        return;
                }

                _background.SetUnifiedAnchor(anchors);
                _background.enabled = true;
                // Clearing before adding keeps repeated calls from registering OnChange more than
                // once; it also removes any other onChange handlers.
                _background.onChange = null;
                _background.onChange += OnChange;
            }
            else
            {
                _background.enabled = false;
                // An empty Rect tells listeners there is no dead area.
                OnDeadAreaChanged(new Rect());
            }
        }

        public void ShowCloseButton(Vector2i screenPosition)
        {
            _button.Enabled = true;
            var worldPosition = _uiRootInheritor.Camera.ScreenToWorldPoint((Vector2)screenPosition);
            _button.gameObject.transform.position = worldPosition;
            // After placing the button at the world point, this shifts it by half its width right
            // and half its height down.
            _button.gameObject.transform.localPosition +=
                new Vector3(_button.Background.width*0.5f, -_button.Background.height*0.5f);
        }

        private void ButtonOnClicked()
        {
            OnClicked();
        }

        protected virtual void OnClicked()
        {
            var handler = Clicked;
            if (handler != null) handler();
        }

        private void OnChange()
        {
            OnDeadAreaChanged(_background.GetWidgetRect());
        }

        private void OnDeadAreaChanged(Rect deadArea)
        {
            if (DeadAreaChanged != null)
                DeadAreaChanged(deadArea);
        }
    }
}
