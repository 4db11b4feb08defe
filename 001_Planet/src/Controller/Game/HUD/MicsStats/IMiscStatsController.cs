/*
 * Declares a widget that adds a stats entry by type with a long time and removes it by type.
 */
using Planet.Enums.View;

namespace Planet.Controller.Game.HUD.MicsStats
{
  public interface IMiscStatsController : IWidgetController
  {
    void Add(MiscStatsType type, long time);

    void Remove(MiscStatsType type);
  }
}
