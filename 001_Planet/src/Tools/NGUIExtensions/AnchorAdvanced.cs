using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A widget's four anchors, each with its own target: for every side the target transform, the
    /// relative point on the target (0 left / bottom, 1 right / top) and the pixel offset from it.
    /// A side whose target is null is left unanchored.
    /// </summary>
    public class AnchorAdvanced
    {
        public AnchorAdvanced(AnchorAdvanced other)
        {
            Left = other.Left;
            Right = other.Right;
            Bottom = other.Bottom;
            Top = other.Top;
            LeftRelative = other.LeftRelative;
            RightRelative = other.RightRelative;
            BottomRelative = other.BottomRelative;
            TopRelative = other.TopRelative;
            LeftAbsolute = other.LeftAbsolute;
            RightAbsolute = other.RightAbsolute;
            BottomAbsolute = other.BottomAbsolute;
            TopAbsolute = other.TopAbsolute;
        }

        /// <summary>
        /// Every side on one target; absolutes are left, right, bottom, top.
        /// </summary>
        public AnchorAdvanced(Transform target, int[] absolutes, NGUIExtensions.AnchorRelative relative)
            : this(target, target, target, target, absolutes, relative)
        {
        }

        /// <summary>
        /// Each side on its own target; absolutes are left, right, bottom, top.
        /// </summary>
        public AnchorAdvanced(Transform left, Transform right, Transform bottom, Transform top, int[] absolutes,
            NGUIExtensions.AnchorRelative relative)
        {
            Left = left;
            Right = right;
            Bottom = bottom;
            Top = top;
            LeftAbsolute = absolutes[0];
            RightAbsolute = absolutes[1];
            BottomAbsolute = absolutes[2];
            TopAbsolute = absolutes[3];
            var relatives = NGUIExtensions.GetRelatives(relative);
            LeftRelative = relatives[0];
            RightRelative = relatives[1];
            BottomRelative = relatives[2];
            TopRelative = relatives[3];
        }

        internal AnchorAdvanced()
        {
        }

        public Transform Left { get; set; }
        public Transform Right { get; set; }
        public Transform Bottom { get; set; }
        public Transform Top { get; set; }

        public float LeftRelative { get; set; }
        public float RightRelative { get; set; }
        public float BottomRelative { get; set; }
        public float TopRelative { get; set; }

        public int LeftAbsolute { get; set; }
        public int RightAbsolute { get; set; }
        public int BottomAbsolute { get; set; }
        public int TopAbsolute { get; set; }
    }
}
