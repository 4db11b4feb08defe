namespace Planet.View.Game.HUD.TopButtons
{
    /// <summary>
    /// Creative top bar: chat, toggle, teleport, store and menu buttons.
    /// </summary>
    public interface ICreativeTopButtonsView : ITopButtonsView
    {
    }
}
