using System;
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A scroll view that tells when its content reaches an end: TopReached / BottomReached when a
    /// scroll stops at the top or bottom, MovedTop / MovedBottom when the content is moved to an
    /// end from code, and DragAmountSet after the content was moved by a drag.
    /// </summary>
    public class UIScrollViewAdv : UIScrollView
    {
        /// <summary>
        /// How close to an end, in pixels, still counts as being at it.
        /// </summary>
        private const float EndTolerance = 1f;

        /// <summary>
        /// Which edge of the content ResetPosition lines up with the window: the top (the start)
        /// or the bottom (the newest lines of a chat).
        /// </summary>
        public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

        public event Action BottomReached;
        public event Action DragAmountSet;
        public event Action MovedBottom;
        public event Action MovedTop;
        public event Action TopReached;

        /// <summary>
        /// Whether the content is taller than the window, so there is something to scroll.
        /// </summary>
        public bool shouldMoveVertically
        {
            get { return canMoveVertically && bounds.size.y > ViewRectangle().height + EndTolerance; }
        }

        /// <summary>
        /// Whether the vertical scroll bar is there and the content needs it.
        /// </summary>
        public bool ScrollBarIsVisible
        {
            get { return verticalScrollBar != null && verticalScrollBar.gameObject.activeInHierarchy && shouldMoveVertically; }
        }

        public bool IsAtTop
        {
            get { return bounds.max.y <= ViewRectangle().yMax + EndTolerance; }
        }

        public bool IsAtBottom
        {
            get { return bounds.min.y >= ViewRectangle().yMin - EndTolerance; }
        }

        /// <summary>
        /// Moves the content back to its start (top-left) and reports MovedTop.
        /// </summary>
        public void Reset()
        {
            base.ResetPosition();
            UpdateScrollbars();
            Raise(MovedTop);
        }

        /// <summary>
        /// Lines the content up with the window at the content pivot's edge: the top for a top
        /// pivot, the bottom for a bottom one.
        /// </summary>
        public new void ResetPosition()
        {
            if (contentPivot != UIWidget.Pivot.Bottom && contentPivot != UIWidget.Pivot.BottomLeft &&
                contentPivot != UIWidget.Pivot.BottomRight)
            {
                base.ResetPosition();
                return;
            }
            StopScroll();
            var b = bounds;
            if (b.size.y <= 0f)
            {
                return;
            }
            var offset = ViewRectangle().yMin - b.min.y;
            if (Mathf.Abs(offset) > 1e-3f)
            {
                MoveRelative(new Vector3(0f, offset, 0f));
            }
            Raise(MovedBottom);
        }

        /// <summary>
        /// Scrolls by delta pixels (positive shows content further down) without leaving the
        /// content's extent, then reports the end reached, if any.
        /// </summary>
        public void Scroll(float delta)
        {
            if (!canMoveVertically || delta == 0f)
            {
                return;
            }
            var b = bounds;
            var view = ViewRectangle();
            // Content moves up (positive y) to show what lies below.
            var maxUp = Mathf.Max(view.yMin - b.min.y, 0f);
            var maxDown = Mathf.Max(b.max.y - view.yMax, 0f);
            var move = Mathf.Clamp(delta, -maxDown, maxUp);
            if (move != 0f)
            {
                MoveRelative(new Vector3(0f, move, 0f));
            }
            if (delta > 0f && IsAtBottom)
            {
                Raise(MovedBottom);
                Raise(BottomReached);
            }
            else if (delta < 0f && IsAtTop)
            {
                Raise(MovedTop);
                Raise(TopReached);
            }
        }

        /// <summary>
        /// The kit's drag message: after the content moved, DragAmountSet and any end reached are
        /// reported.
        /// </summary>
        private void OnDrag(Vector2 delta)
        {
            Raise(DragAmountSet);
            if (delta.y > 0f && IsAtBottom)
            {
                Raise(BottomReached);
            }
            else if (delta.y < 0f && IsAtTop)
            {
                Raise(TopReached);
            }
        }

        private Rect ViewRectangle()
        {
            var p = panel;
            var region = p != null ? p.finalClipRegion : new Vector4(0f, 0f, Screen.width, Screen.height);
            var size = p != null ? p.GetViewSize() : new Vector2(region.z, region.w);
            return new Rect(region.x - size.x * 0.5f, region.y - size.y * 0.5f, size.x, size.y);
        }

        private static void Raise(Action handler)
        {
            if (handler != null)
            {
                handler();
            }
        }
    }
}
