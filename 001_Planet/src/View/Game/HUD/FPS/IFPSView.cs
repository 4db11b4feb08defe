/*
 * FPS display view that exposes its UISprite widget and an anchor setter.
 */
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.FPS
{
    public interface IFPSView : IView
    {
        void        SetAnchor(AnchorAdvanced anchor);

        UISprite    Widget { get; }
    }
}
