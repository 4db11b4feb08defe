namespace Planet.Controller.Game.HUD.TopButtons
{
    /// <summary>
    /// Top buttons of the survival HUD.
    /// </summary>
    public interface ISurvivalTopButtonsController : ITopButtonsController
    {
    }
}
