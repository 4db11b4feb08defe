using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A widget's anchors when every side follows one target: the relative point on the target for
    /// each side (0 left / bottom, 1 right / top) and the pixel offset from it.
    /// </summary>
    public class AnchorAbsolute
    {
        protected AnchorAbsolute()
        {
        }

        public AnchorAbsolute(AnchorAbsolute other)
        {
            Target = other.Target;
            LeftAbsolute = other.LeftAbsolute;
            RightAbsolute = other.RightAbsolute;
            BottomAbsolute = other.BottomAbsolute;
            TopAbsolute = other.TopAbsolute;
            LeftRelative = other.LeftRelative;
            RightRelative = other.RightRelative;
            BottomRelative = other.BottomRelative;
            TopRelative = other.TopRelative;
        }

        public AnchorAbsolute(Transform target, int left, int right, int bottom, int top,
            float leftRelative, float rightRelative, float bottomRelative, float topRelative)
        {
            Target = target;
            LeftAbsolute = left;
            RightAbsolute = right;
            BottomAbsolute = bottom;
            TopAbsolute = top;
            LeftRelative = leftRelative;
            RightRelative = rightRelative;
            BottomRelative = bottomRelative;
            TopRelative = topRelative;
        }

        public AnchorAbsolute(Transform target, int left, int right, int bottom, int top, NGUIExtensions.AnchorRelative relative)
        {
            Target = target;
            LeftAbsolute = left;
            RightAbsolute = right;
            BottomAbsolute = bottom;
            TopAbsolute = top;
            var relatives = NGUIExtensions.GetRelatives(relative);
            LeftRelative = relatives[0];
            RightRelative = relatives[1];
            BottomRelative = relatives[2];
            TopRelative = relatives[3];
        }

        public AnchorAbsolute(Component target, int left, int right, int bottom, int top, NGUIExtensions.AnchorRelative relative)
            : this(target != null ? target.transform : null, left, right, bottom, top, relative)
        {
        }

        public Transform Target { get; set; }

        public int LeftAbsolute { get; set; }
        public int RightAbsolute { get; set; }
        public int BottomAbsolute { get; set; }
        public int TopAbsolute { get; set; }

        public float LeftRelative { get; set; }
        public float RightRelative { get; set; }
        public float BottomRelative { get; set; }
        public float TopRelative { get; set; }
    }
}
