/*
 * Shows a debug-build-only overlay with a frame-rate readout and task-queue counts, anchored to
 * the hotbar. In a non-debug build the constructor destroys the object and returns before wiring
 * anything. A double click on the collider toggles the panel by making its colours transparent
 * rather than deactivating it. The choice is saved in PlayerPrefs under DEBUG_INFO, where the
 * default of 1 means shown. Per-frame rates are summed and the label is refreshed once per second.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HotbarView;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.DebugPanelView
{
    internal class DebugPanelView : View, IDebugPanelView
    {
        private readonly Color _initialBackgroundColor;
        private readonly Color _initialLabelColor;
        private readonly Color _transparentColor = new Color(0, 0, 0, 0);

        private float _lastTime;

        private float _accum;
        private float _fps;
        private int _frames;
        private bool _enabled = true;

        [Specify("Background")] private UISprite _backgroundSprite;
        [Specify("ColliderWidget")] private UIWidget _colliderWidget;
        [Specify("FPSLabel")] private UILabel _fpsLabel;
        [Specify("PoolsLabel")] private UILabel _poolsLabel;
        [Specify("ThreadsLabel")] private UILabel _threadsLabel;

        public DebugPanelView([Resource("Prefabs/View/Game/DebugPanel", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj,
          IHotbarView hotbarView, IUnityEventService eventService) : base(obj)
        {
            if (!Debug.isDebugBuild)
            {
                Obj.Destroy();
                return;
            }

            _poolsLabel.gameObject.SetActive(false);

            _backgroundSprite.SetUnifiedAnchor(hotbarView.Widget.cachedTransform, new[] { 0, 0, 0, 30 }, NGUIExtensions.AnchorRelative.LeftRightTop);
            UIEventListener.Get(_colliderWidget.gameObject).onDoubleClick += doubleClickObj => BackgroundOnDoubleClick();

            _initialBackgroundColor = _backgroundSprite.color;
            _initialLabelColor = _fpsLabel.color;

            // A stored 0 means the panel was turned off last time, so it starts transparent.
            if (PlayerPrefs.GetInt("DEBUG_INFO", 1) == 0)
                SetEnabled(false);

            eventService.Update += EventServiceOnUpdate;
        }

        private void EventServiceOnUpdate()
        {
            // Returning while the panel is toggled off also keeps the colour line below from
            // overwriting the transparent FPS label.
            if (!IsShown || !_enabled)
                return;


            _accum += Time.timeScale/Time.deltaTime;
            ++_frames;

            // _fps is the running mean of per-frame rates since the last refresh, for example 3000
            // summed over 50 frames gives 60.
            _fps = _accum/_frames;

            if (Time.time - _lastTime >= 1)
            {
                _lastTime = Time.time;
                // Below 10 the label turns red, below 29.9 yellow, otherwise white. A mean of 25
                // shows "FPS: 25.0" in yellow.
                _fpsLabel.color = _fps < 10 ? Color.red : _fps < 29.9 ? Color.yellow : Color.white;
                _fpsLabel.text = string.Format("FPS: {0:F1}", _fps);

                _accum = 0;
                _frames = 0;
            }
        }

        /// <summary>
        /// The six counts are written in the order they are passed: total tasks first, then main,
        /// mainMove, highest, high and normal.
        /// </summary>
        public void Update(int tasksCount, int main, int mainMove, int highest, int high, int normal)
        {
            _threadsLabel.text = string.Format("Tasks: {0}, {1}, {2}, {3}, {4}, {5}", tasksCount, main, mainMove, highest, high, normal);
        }

        private void BackgroundOnDoubleClick()
        {
            SetEnabled(!_enabled);
            // The new state is saved right after toggling, so the next session starts the same
            // way.
            PlayerPrefs.SetInt("DEBUG_INFO", _enabled ? 1 : 0);
        }

        private void SetEnabled(bool enable)
        {
            // Hiding only swaps colours to fully transparent; restoring uses the colours captured
            // in the constructor.
            _enabled = enable;

            _backgroundSprite.color = _enabled ? _initialBackgroundColor : _transparentColor;
            _fpsLabel.color = _enabled ? _initialLabelColor : _transparentColor;
            _poolsLabel.color = _enabled ? _initialLabelColor : _transparentColor;
            _threadsLabel.color = _enabled ? _initialLabelColor : _transparentColor;
        }

        public override void OnDestroy()
        {
            OnDestroyed();
        }
    }
}
