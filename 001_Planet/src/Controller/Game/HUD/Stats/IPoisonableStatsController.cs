/*
 * Adds a SetValue overload with highlight and poisoned flags, where poisoned defaults to false.
 */
namespace Planet.Controller.Game.HUD.Stats
{
  public interface IPoisonableStatsController : IAnimatingStatsController
  {
    void SetValue(int val, bool highLighted, bool isPoisoned = false);
  }
}
