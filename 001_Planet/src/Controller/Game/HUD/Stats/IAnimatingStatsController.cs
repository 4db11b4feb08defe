/*
 * Extends the stats view with one call that plays an animation.
 */
namespace Planet.Controller.Game.HUD.Stats
{
  public interface IAnimatingStatsController : IStatsController
  {
    void PlayAnimation();
  }
}
