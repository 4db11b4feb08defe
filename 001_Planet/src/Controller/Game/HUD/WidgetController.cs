/*
 * Wraps a HUD widget view, passing anchoring, scaling, dead area and widget access straight to it,
 * and relays the view's readiness to subscribers of Ready. Once the view has reported ready,
 * adding a subscriber hooks the view's StateChanged so that Ready is raised again the next time
 * the view is enabled. Release clears subscribers and returns the view along with the base's
 * releasables.
 */
namespace Planet.Controller.Game.HUD
{
    using System;
    using System.Collections.Generic;
    using Planet.View;
    using Planet.View.Game.HUD;
    using Tools.NGUIExtensions;
    using Uniject.Interface;
    using UnityEngine;

    public abstract class WidgetController : ViewController, IWidgetController
    {
        public event Action Ready
        {
            add
            {
                _ready += value;
                // Every add after readiness adds one more StateChanged hookup.
                if (_isReady) _view.StateChanged += ViewOnStateChanged;
            }

            remove
            {
                _ready -= value;
            }
        }

        private bool _isReady;
        private IWidgetView _view;

        protected WidgetController(IWidgetView view) : base(view)
        {
            _view = view;
            view.Ready += BaseHUDViewOnReady;
        }

        public override IList<IReleasable> Release()
        {
            // Dropping subscribers here means later view events notify no one.
            _ready = null;

            var controllers = base.Release();
            controllers.Add(_view);
            _view = null;
            return controllers;
        }

        public void SetAnchor(AnchorAdvanced anchorAdvanced)
        {
            _view.SetAnchor(anchorAdvanced);
        }

        public void SetAnchor(UIWidget parent)
        {
            _view.SetAnchor(parent);
        }

        public void SetScale(float scale)
        {
            _view.SetScale(scale);
        }

        public Rect DeadArea
        {
            get
            {
                return _view.DeadArea;
            }
        }

        private event Action _ready;

        private void BaseHUDViewOnReady()
        { 
            _isReady = true;

            OnReady();
        }

        private void ViewOnStateChanged(bool enabled)
        {
            // A state change arriving after Release has nulled the view is ignored.
            if (_view == null) return;
            // The hookup is removed before Ready is checked, so a disabled state uses it up
            // without raising Ready.
            _view.StateChanged -= ViewOnStateChanged;
            if (enabled) OnReady();
        }

        protected void OnReady()
        {
            if (_ready != null) _ready();
        }

        public UIWidget Widget
        {
            get
            {
                return _view.Widget;
            }
        }
    }
}
