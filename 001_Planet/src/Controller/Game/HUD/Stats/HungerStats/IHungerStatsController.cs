namespace Planet.Controller.Game.HUD.Stats.HungerStats
{
  /// <summary>
  /// Hunger bar; it can be drawn poisoned.
  /// </summary>
  public interface IHungerStatsController : IPoisonableStatsController
  {
  }
}
