using UnityEngine;

namespace Planet.Tools.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// The colour as six hex digits, red, green and blue ("ff0000" for red), the form the UI
        /// kit reads inside "[...]" colour tags of label texts. Alpha is left out.
        /// </summary>
        public static string ToHex(this Color color)
        {
            Color32 color32 = color;
            return string.Format("{0:x2}{1:x2}{2:x2}", color32.r, color32.g, color32.b);
        }
    }
}
