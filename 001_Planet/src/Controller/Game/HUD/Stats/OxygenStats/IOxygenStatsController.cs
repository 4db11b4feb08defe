namespace Planet.Controller.Game.HUD.Stats.OxygenStats
{
  /// <summary>
  /// Oxygen bar shown while the head is under water.
  /// </summary>
  public interface IOxygenStatsController : IStatsController
  {
  }
}
