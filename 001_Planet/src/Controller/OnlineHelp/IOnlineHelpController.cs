namespace Planet.Controller.OnlineHelp
{
  /// <summary>
  /// Help screen with community links and the report-a-problem window.
  /// </summary>
  public interface IOnlineHelpController : IInteractableViewController
  {
  }
}
