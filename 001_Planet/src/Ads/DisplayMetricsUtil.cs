using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Ads
{
    /// <summary>
    /// Converts between screen pixels and density-independent pixels (dp), where one dp is one
    /// pixel on a 160 dpi screen. A screen that reports no dpi counts as 160 dpi.
    /// </summary>
    public static class DisplayMetricsUtil
    {
        private const float BaseDpi = 160f;

        private static float Density
        {
            get { return Screen.dpi > 0f ? Screen.dpi / BaseDpi : 1f; }
        }

        public static int PixelToDp(int pixels)
        {
            return Mathf.RoundToInt(pixels / Density);
        }

        public static Vector2i DpToPixelRound(Vector2i dp)
        {
            float density = Density;
            return new Vector2i(Mathf.RoundToInt(dp.X * density), Mathf.RoundToInt(dp.Z * density));
        }
    }
}
