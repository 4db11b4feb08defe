namespace Planet.Controller.Game.GameMenu
{
  /// <summary>
  /// Survival in-game menu.
  /// </summary>
  public interface ISurvivalGameMenuController : IGameMenuController
  {
  }
}
