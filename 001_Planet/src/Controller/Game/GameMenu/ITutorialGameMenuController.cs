namespace Planet.Controller.Game.GameMenu
{
  /// <summary>
  /// Tutorial in-game menu, the survival menu with its own view.
  /// </summary>
  public interface ITutorialGameMenuController : ISurvivalGameMenuController
  {
  }
}
