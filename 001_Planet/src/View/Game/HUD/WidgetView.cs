/*
 * Base for HUD views built around one NGUI widget, turning the widget's first layout change into a
 * screen-rect DeadArea and a Ready event. WidgetOnChange detaches itself after one call, so a
 * subclass re-subscribes it to capture the rect again; with SetAnchorNull, which the constructor
 * sets, the widget's anchor is then cleared.
 */
namespace Planet.View.Game.HUD
{
    using Planet.Tools;
    using Planet.Tools.Extensions;
    using Planet.Tools.NGUIExtensions;
    using System;
    using System.Collections.Generic;
    using Uniject;
    using Uniject.Impl;
    using Uniject.Interface;
    using UnityEngine;

    internal abstract class WidgetView : View, IWidgetView
    {
        [Specify]
        private UIWidget _widget;

        private bool _dropWidgetsAnchor = true;

        protected WidgetView(TestableGameObject obj) : base(obj)
        {
            SetAnchorNull = true;

            _widget.onChange += WidgetOnChange;
        }

        public event Action Ready;

        public Rect DeadArea { get; protected set; }

        public UIWidget Widget
        {
            get
            {
                return _widget;
            }
        }

        protected bool DropWidgetsAnchor
        {
            get
            {
                return _dropWidgetsAnchor;
            }
            set
            {
                _dropWidgetsAnchor = value;
            }
        }

        protected bool SetAnchorNull { get; set; }

        public override IList<IReleasable> Release()
        {
            Ready = null;
            return base.Release();
        }

        public void SetAnchor(AnchorAdvanced anchor)
        {
            Widget.SetAnchorAdvanced(anchor);
        }

        public virtual void SetAnchor(UIWidget parent)
        {
            Widget.SetAnchor(parent.cachedTransform);
        }

        public virtual void SetScale(float scale)
        {
            this.SetLocalScale(scale);
        }

        protected virtual void OnReady()
        {
            if (Ready != null)
            {
                Ready();
            }
        }

        protected virtual void WidgetOnChange()
        {
            // Detached first, so each subscription yields exactly one capture.
            Widget.onChange -= WidgetOnChange;

            var rect = Widget.GetWidgetRect();

            DeadArea = rect;
            OnReady();
            // Clearing the anchor leaves the widget at its laid-out position instead of following
            // its former target.
            if (SetAnchorNull)
            {
                Widget.SetAnchor((Transform)null);
            }
        }
    }
}
