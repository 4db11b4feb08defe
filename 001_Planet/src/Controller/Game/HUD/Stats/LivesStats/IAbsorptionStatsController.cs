namespace Planet.Controller.Game.HUD.Stats.LivesStats
{
  /// <summary>
  /// Absorption bar above the lives; hidden while its value is zero.
  /// </summary>
  public interface IAbsorptionStatsController : IStatsController
  {
  }
}
