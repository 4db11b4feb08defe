/*
 * Clickable button contract set up with text, an animation length in seconds defaulting to 0, and
 * an anchor defaulting to null.
 */
namespace Planet.Controller.Shared.RandomButton
{
    using System;
    using Tools.NGUIExtensions;

    public interface IRandomButtonController : IViewController
    {
        void SetParameters(string text, int animationSeconds = 0, AnchorAdvanced anchorAdvanced = null);

        event Action Clicked;
    }
}
