using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// Helpers the views call on the kit's widgets: anchoring in one call, reading anchors back,
    /// moving a widget out of a banner's way, and sizes and positions.
    /// </summary>
    public static partial class NGUIExtensions
    {
        /// <summary>
        /// Which point of the target each side of a widget follows: the named corner or edge.
        /// </summary>
        public enum AnchorRelative
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            LeftRightTop,
            LeftRightBottom
        }

        /// <summary>
        /// The relative points (left, right, bottom, top; 0 left / bottom, 1 right / top) of a
        /// corner or edge.
        /// </summary>
        public static float[] GetRelatives(AnchorRelative relative)
        {
            switch (relative)
            {
                case AnchorRelative.TopLeft:
                    return new[] { 0f, 0f, 1f, 1f };
                case AnchorRelative.TopRight:
                    return new[] { 1f, 1f, 1f, 1f };
                case AnchorRelative.BottomLeft:
                    return new[] { 0f, 0f, 0f, 0f };
                case AnchorRelative.BottomRight:
                    return new[] { 1f, 1f, 0f, 0f };
                case AnchorRelative.LeftRightTop:
                    return new[] { 0f, 1f, 1f, 1f };
                case AnchorRelative.LeftRightBottom:
                    return new[] { 0f, 1f, 0f, 0f };
                default:
                    throw new System.ArgumentOutOfRangeException("relative", relative, null);
            }
        }

        /// <summary>
        /// Anchors each side of the widget as the advanced anchor says; a side without a target is
        /// left unanchored.
        /// </summary>
        public static void SetAnchorAdvanced(this UIRect rect, AnchorAdvanced anchor)
        {
            rect.leftAnchor.Set(anchor.Left, anchor.LeftRelative, anchor.LeftAbsolute);
            rect.rightAnchor.Set(anchor.Right, anchor.RightRelative, anchor.RightAbsolute);
            rect.bottomAnchor.Set(anchor.Bottom, anchor.BottomRelative, anchor.BottomAbsolute);
            rect.topAnchor.Set(anchor.Top, anchor.TopRelative, anchor.TopAbsolute);
            rect.ResetAndUpdateAnchors();
        }

        /// <summary>
        /// Stretches the widget over the target.
        /// </summary>
        public static void SetUnifiedAnchor(this UIRect rect, Transform target)
        {
            rect.SetUnifiedAnchor(target, 0, 0, 0, 0);
        }

        /// <summary>
        /// Stretches the widget over the target, each side moved by its pixels (left, right,
        /// bottom, top).
        /// </summary>
        public static void SetUnifiedAnchor(this UIRect rect, Transform target, int left, int right, int bottom, int top)
        {
            rect.leftAnchor.Set(target, 0f, left);
            rect.rightAnchor.Set(target, 1f, right);
            rect.bottomAnchor.Set(target, 0f, bottom);
            rect.topAnchor.Set(target, 1f, top);
            rect.ResetAndUpdateAnchors();
        }

        /// <summary>
        /// Stretches the widget over the target with absolutes left, right, bottom, top.
        /// </summary>
        public static void SetUnifiedAnchor(this UIRect rect, Transform target, int[] absolutes)
        {
            rect.SetUnifiedAnchor(target, absolutes[0], absolutes[1], absolutes[2], absolutes[3]);
        }

        /// <summary>
        /// Anchors every side to one point of the target given by relative, with absolutes left,
        /// right, bottom, top.
        /// </summary>
        public static void SetUnifiedAnchor(this UIRect rect, Transform target, int[] absolutes, AnchorRelative relative)
        {
            rect.SetAnchorAdvanced(new AnchorAdvanced(target, absolutes, relative));
        }

        /// <summary>
        /// Stretches the widget over its parent.
        /// </summary>
        public static void SetUnifiedAnchor(this UIRect rect)
        {
            rect.SetUnifiedAnchor(rect.transform.parent);
        }

        /// <summary>
        /// Applies recorded anchors; advanced anchors keep a target per side.
        /// </summary>
        public static void SetUnifiedAnchor(this UIRect rect, AnchorAbsolute anchor)
        {
            var advanced = anchor as AnchorAdvanced;
            if (advanced != null)
            {
                rect.SetAnchorAdvanced(advanced);
                return;
            }

            rect.leftAnchor.Set(anchor.Target, anchor.LeftRelative, anchor.LeftAbsolute);
            rect.rightAnchor.Set(anchor.Target, anchor.RightRelative, anchor.RightAbsolute);
            rect.bottomAnchor.Set(anchor.Target, anchor.BottomRelative, anchor.BottomAbsolute);
            rect.topAnchor.Set(anchor.Target, anchor.TopRelative, anchor.TopAbsolute);
            rect.ResetAndUpdateAnchors();
        }

        /// <summary>
        /// The widget's anchors as one-target anchors (the left anchor's target).
        /// </summary>
        public static AnchorAbsolute GetAnchorsAbsolute(this UIRect rect)
        {
            return new AnchorAbsolute(rect.leftAnchor.target,
                rect.leftAnchor.absolute, rect.rightAnchor.absolute, rect.bottomAnchor.absolute, rect.topAnchor.absolute,
                rect.leftAnchor.relative, rect.rightAnchor.relative, rect.bottomAnchor.relative, rect.topAnchor.relative);
        }

        public static AnchorAdvanced GetAnchorsAdvanced(this UIRect rect)
        {
            return new AnchorAdvanced
            {
                Target = rect.leftAnchor.target,
                Left = rect.leftAnchor.target,
                Right = rect.rightAnchor.target,
                Bottom = rect.bottomAnchor.target,
                Top = rect.topAnchor.target,
                LeftRelative = rect.leftAnchor.relative,
                RightRelative = rect.rightAnchor.relative,
                BottomRelative = rect.bottomAnchor.relative,
                TopRelative = rect.topAnchor.relative,
                LeftAbsolute = rect.leftAnchor.absolute,
                RightAbsolute = rect.rightAnchor.absolute,
                BottomAbsolute = rect.bottomAnchor.absolute,
                TopAbsolute = rect.topAnchor.absolute
            };
        }

        /// <summary>
        /// The widget's size in pixels; scaled by its own local scale unless unscaled is asked
        /// for.
        /// </summary>
        public static Vector2 GetVector2Scale(this UIWidget widget, bool scaled = true)
        {
            var size = new Vector2(widget.width, widget.height);
            if (scaled)
            {
                var scale = widget.transform.localScale;
                size = new Vector2(size.x * scale.x, size.y * scale.y);
            }
            return size;
        }

        /// <summary>
        /// Sets the widget's size so that, scaled by its own local scale, it measures size.
        /// </summary>
        public static void SetVector2Scale(this UIWidget widget, Vector2 size)
        {
            var scale = widget.transform.localScale;
            widget.width = Mathf.RoundToInt(scale.x != 0f ? size.x / scale.x : size.x);
            widget.height = Mathf.RoundToInt(scale.y != 0f ? size.y / scale.y : size.y);
        }

        public static void SetVector2Scale(this UIWidget widget, float width, float height)
        {
            widget.SetVector2Scale(new Vector2(width, height));
        }

        /// <summary>
        /// The widget's scaled size (GetVector2Scale) once its anchors have set it, so an anchored
        /// widget measures what its anchors make of it.
        /// </summary>
        public static Vector2 GetVector2WithAnchorsScale(this UIWidget widget)
        {
            if (widget.isAnchored)
            {
                widget.UpdateAnchors();
            }
            return widget.GetVector2Scale();
        }

        /// <summary>
        /// Sizes the collider to size (x, y), keeping its depth.
        /// </summary>
        public static void SetSize(this BoxCollider collider, Vector2 size)
        {
            collider.SetSize(size.x, size.y);
        }

        public static void SetSize(this BoxCollider collider, float width, float height)
        {
            collider.size = new Vector3(width, height, collider.size.z);
        }

        public static bool HasAnchors(this UIRect rect)
        {
            return rect.isAnchored;
        }

        /// <summary>
        /// The screen rectangle the widget covers, in pixels from the bottom-left corner.
        /// </summary>
        public static Rect GetWidgetRect(this UIWidget widget)
        {
            var corners = widget.worldCorners;
            var camera = UICamera.mainCamera;
            var bottomLeft = camera != null ? camera.WorldToScreenPoint(corners[0]) : corners[0];
            var topRight = camera != null ? camera.WorldToScreenPoint(corners[2]) : corners[2];
            return Rect.MinMaxRect(Mathf.Min(bottomLeft.x, topRight.x), Mathf.Min(bottomLeft.y, topRight.y),
                Mathf.Max(bottomLeft.x, topRight.x), Mathf.Max(bottomLeft.y, topRight.y));
        }

        /// <summary>
        /// The screen rectangle of a widget in a view drawn at worldScale: centred where the
        /// widget's centre is on screen, its size the widget's own (GetVector2Scale) times
        /// worldScale, in screen pixels.
        /// </summary>
        public static Rect GetWidgetRect(this UIWidget widget, float worldScale)
        {
            var centre = widget.GetWidgetRect().center;
            var size = widget.GetVector2Scale() * worldScale;
            var width = size.x.ToScreenPixels();
            var height = size.y.ToScreenPixels();
            return new Rect(centre.x - width * 0.5f, centre.y - height * 0.5f, width, height);
        }

        public static Rect GetRect(this UIWidget widget)
        {
            return widget.GetWidgetRect();
        }

        public static Vector3 GetLocalPosition(this Component component)
        {
            return component.transform.localPosition;
        }

        public static void SetLocalPosition(this Component component, Vector3 position)
        {
            component.transform.localPosition = position;
        }

        /// <summary>
        /// Moves the component's object in its parent's space, keeping its depth (z).
        /// </summary>
        public static void SetLocalPosition(this Component component, Vector2 position)
        {
            var z = component.transform.localPosition.z;
            component.transform.localPosition = new Vector3(position.x, position.y, z);
        }

        public static void SetLocalPositionX(this Component component, float x)
        {
            var position = component.transform.localPosition;
            component.transform.localPosition = new Vector3(x, position.y, position.z);
        }

        public static void SetLocalPositionY(this Component component, float y)
        {
            var position = component.transform.localPosition;
            component.transform.localPosition = new Vector3(position.x, y, position.z);
        }
    }
}
