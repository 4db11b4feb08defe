namespace Planet.View.Game.HUD.TopButtons
{
    /// <summary>
    /// Tutorial top bar; only the menu button is active.
    /// </summary>
    public interface ITutorialTopButtonsView : ISurvivalTopButtonsView
    {
    }
}
