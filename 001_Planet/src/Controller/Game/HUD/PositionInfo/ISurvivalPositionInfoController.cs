namespace Planet.Controller.Game.HUD.PositionInfo
{
  /// <summary>
  /// Survival position readout; the bar is not clickable.
  /// </summary>
  public interface ISurvivalPositionInfoController : IPositionInfoController
  {
  }
}
