using System.Collections.Generic;
using Planet.Ads;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Uniject;

namespace Planet.View
{
    /// <summary>
    /// Base for windows that give way to a banner ad. A subclass names, per banner side, the
    /// widgets whose anchors move (GetOriginalAnchors); their anchors are recorded the first time
    /// that side is asked for, and every offset is applied to the recorded values, so repeated
    /// calls do not add up.
    /// </summary>
    public abstract class OffsettableView : InteractableView, IOffsettableView
    {
        private readonly Dictionary<AdsManager.OffsetDirection, List<OriginalAnchor>> _originalAnchors =
            new Dictionary<AdsManager.OffsetDirection, List<OriginalAnchor>>();

        private List<OriginalAnchor> _appliedAnchors;

        protected OffsettableView(TestableGameObject obj)
            : base(obj)
        {
            Offset = new Couple<int, AdsManager.OffsetDirection>(0, AdsManager.OffsetDirection.None);
        }

        /// <summary>
        /// The offset last set and the banner side it was for.
        /// </summary>
        protected Couple<int, AdsManager.OffsetDirection> Offset { get; private set; }

        public virtual void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            Offset = new Couple<int, AdsManager.OffsetDirection>(offset, offsetDirection);

            // Whatever another side moved goes back first.
            if (_appliedAnchors != null)
            {
                for (var i = 0; i < _appliedAnchors.Count; i++)
                {
                    _appliedAnchors[i].Restore();
                }
                _appliedAnchors = null;
            }

            if (offsetDirection == AdsManager.OffsetDirection.None)
            {
                return;
            }

            List<OriginalAnchor> anchors;
            if (!_originalAnchors.TryGetValue(offsetDirection, out anchors))
            {
                anchors = GetOriginalAnchors(offsetDirection);
                _originalAnchors[offsetDirection] = anchors;
            }

            if (anchors == null)
            {
                return;
            }

            for (var i = 0; i < anchors.Count; i++)
            {
                anchors[i].Apply(offset, offsetDirection);
            }
            _appliedAnchors = anchors;
        }

        /// <summary>
        /// The widgets to move for a banner on the given side, or null when nothing moves.
        /// </summary>
        protected abstract List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection);
    }
}
