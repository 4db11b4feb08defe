namespace Planet.Controller.Game.HUD.Stats.LivesStats
{
  /// <summary>
  /// Lives bar; each icon shows two units of health.
  /// </summary>
  public interface ILivesStatsController : IPoisonableStatsController
  {
  }
}
