namespace Planet.Controller.Game.HUD.TopButtons
{
    /// <summary>
    /// Top buttons of the creative HUD.
    /// </summary>
    public interface ICreativeTopButtonsController : ITopButtonsController
    {
    }
}
