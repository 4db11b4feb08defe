namespace Planet.View.Game.HUD.TopButtons
{
    /// <summary>
    /// Survival top bar: chat, toggle, teleport, store and menu buttons.
    /// </summary>
    public interface ISurvivalTopButtonsView : ITopButtonsView
    {
    }
}
