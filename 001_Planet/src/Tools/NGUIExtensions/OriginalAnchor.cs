using Planet.Ads;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A widget's vertical anchor offsets as they were before a banner ad moved them. Apply moves
    /// the edge that faces the banner (or, when only the facing edge is not asked for, the whole
    /// widget) by the banner's height; Restore puts the recorded offsets back.
    /// </summary>
    public class OriginalAnchor
    {
        private readonly int _bottomAbsolute;
        private readonly bool _facingEdgeOnly;
        private readonly int _topAbsolute;
        private readonly UIWidget _widget;

        /// <param name="widget">The widget to move.</param>
        /// <param name="facingEdgeOnly">True moves only the edge facing the banner, so the widget
        /// shrinks; false moves both edges, so it keeps its height.</param>
        public OriginalAnchor(UIWidget widget, bool facingEdgeOnly)
        {
            _widget = widget;
            _facingEdgeOnly = facingEdgeOnly;
            _topAbsolute = widget.topAnchor.absolute;
            _bottomAbsolute = widget.bottomAnchor.absolute;
        }

        public UIWidget Widget
        {
            get { return _widget; }
        }

        public void Apply(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    _widget.topAnchor.absolute = _topAbsolute - offset;
                    _widget.bottomAnchor.absolute = _facingEdgeOnly ? _bottomAbsolute : _bottomAbsolute - offset;
                    break;
                case AdsManager.OffsetDirection.Bottom:
                    _widget.bottomAnchor.absolute = _bottomAbsolute + offset;
                    _widget.topAnchor.absolute = _facingEdgeOnly ? _topAbsolute : _topAbsolute + offset;
                    break;
                default:
                    Restore();
                    return;
            }
            _widget.ResetAndUpdateAnchors();
        }

        public void Restore()
        {
            _widget.topAnchor.absolute = _topAbsolute;
            _widget.bottomAnchor.absolute = _bottomAbsolute;
            _widget.ResetAndUpdateAnchors();
        }
    }
}
