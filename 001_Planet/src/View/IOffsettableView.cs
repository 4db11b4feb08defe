using Planet.Ads;

namespace Planet.View
{
    /// <summary>
    /// A window that makes room for a banner ad: SetOffset moves its edges away from the side the
    /// banner sits on, and an offset of 0 (or direction None) puts them back.
    /// </summary>
    public interface IOffsettableView : IInteractableView
    {
        void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection);
    }
}
