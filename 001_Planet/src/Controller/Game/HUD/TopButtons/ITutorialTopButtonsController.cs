namespace Planet.Controller.Game.HUD.TopButtons
{
    /// <summary>
    /// Top buttons of the tutorial HUD, the survival bar with only the menu button.
    /// </summary>
    public interface ITutorialTopButtonsController : ISurvivalTopButtonsController
    {
    }
}
