using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// Conversions between the UI's pixels and the screen's.
    /// </summary>
    public static partial class NGUIExtensions
    {
        public static float ToScreenPixels(this float uiPixels)
        {
            return uiPixels / Tools.NGUIScreenRatio;
        }

        public static float ToScreenPixels(this int uiPixels)
        {
            return ((float) uiPixels).ToScreenPixels();
        }

        public static Vector2 ToNGUIPixels(this Vector2 screenPixels)
        {
            return screenPixels * Tools.NGUIScreenRatio;
        }

        /// <summary>
        /// A screen-pixel delta (a drag) in UI pixels.
        /// </summary>
        public static Vector2 ToNGUIDimensions(this Vector2 screenDelta)
        {
            return screenDelta.ToNGUIPixels();
        }
    }
}
