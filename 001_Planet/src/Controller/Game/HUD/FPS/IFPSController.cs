/*
 * Declares a releasable view controller that exposes its UISprite widget and an anchor setter.
 */
using Uniject.Interface;
using Planet.Tools.NGUIExtensions;

namespace Planet.Controller.Game.HUD.FPS
{
  public interface IFPSController : IViewController, IReleasable
  {
    UISprite Widget { get; }

    void SetAnchor(AnchorAdvanced anchorAdvanced);
  }
}
