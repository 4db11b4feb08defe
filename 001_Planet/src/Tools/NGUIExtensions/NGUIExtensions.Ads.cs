using Planet.Ads;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// Moving widgets out of a banner ad's way.
    /// </summary>
    public static partial class NGUIExtensions
    {
        /// <summary>
        /// Moves the widget from its original anchors away from a banner on the given side by
        /// offset pixels. With allowStretch only the edge facing the banner moves (the widget
        /// shrinks); without it both edges move.
        /// </summary>
        public static void SetVerticalOffset(this UIRect rect, AnchorAdvanced originalAnchors, int offset,
            bool allowStretch = true, AdsManager.OffsetDirection offsetDirection = AdsManager.OffsetDirection.Top)
        {
            var anchor = new AnchorAdvanced(originalAnchors);
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    anchor.TopAbsolute -= offset;
                    if (!allowStretch)
                    {
                        anchor.BottomAbsolute -= offset;
                    }
                    break;
                case AdsManager.OffsetDirection.Bottom:
                    anchor.BottomAbsolute += offset;
                    if (!allowStretch)
                    {
                        anchor.TopAbsolute += offset;
                    }
                    break;
            }

            // Sides without a target keep whatever the widget has now.
            if (anchor.Left == null)
            {
                anchor.Left = rect.leftAnchor.target;
                anchor.LeftRelative = rect.leftAnchor.relative;
                anchor.LeftAbsolute = rect.leftAnchor.absolute;
            }
            if (anchor.Right == null)
            {
                anchor.Right = rect.rightAnchor.target;
                anchor.RightRelative = rect.rightAnchor.relative;
                anchor.RightAbsolute = rect.rightAnchor.absolute;
            }
            rect.SetAnchorAdvanced(anchor);
        }
    }
}
