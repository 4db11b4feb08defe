using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A widget's four anchors, each with its own target: for every side the target transform, the
    /// relative point on the target (0 left / bottom, 1 right / top) and the pixel offset from it.
    /// A side whose target is null is left unanchored. Read as one-target anchors, its target is
    /// the left side's (or the first side that has one).
    /// </summary>
    public class AnchorAdvanced : AnchorAbsolute
    {
        public AnchorAdvanced(AnchorAdvanced other)
            : base(other)
        {
            Left = other.Left;
            Right = other.Right;
            Bottom = other.Bottom;
            Top = other.Top;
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
            Target = left ?? right ?? bottom ?? top;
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

    }
}
