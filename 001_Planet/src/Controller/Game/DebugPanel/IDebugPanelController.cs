namespace Planet.Controller.Game.DebugPanel
{
  /// <summary>
  /// Debug-build panel with frame rate and task queue counts.
  /// </summary>
  public interface IDebugPanelController : IViewController
  {
  }
}
