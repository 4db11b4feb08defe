namespace Planet.Controller.MainMenu.Comics
{
  /// <summary>
  /// Comics slides opened from the main menu.
  /// </summary>
  public interface IComicsController : IInteractableViewController
  {
  }
}
