/*
 * Extends the stats view with a vertical offset that depends on whether absorption is enabled.
 */
namespace Planet.Controller.Game.HUD.Stats.ArmorStats
{
  public interface IArmorStatsController : IStatsController
  {
    void SetVerticalOffset(bool isAbsorptionEnabled);
  }
}
