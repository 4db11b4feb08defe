namespace Planet.View.Game.GameMenu
{
    /// <summary>
    /// Tutorial in-game menu with only the back button mapped.
    /// </summary>
    public interface ITutorialGameMenuView : ISurvivalGameMenuView
    {
    }
}
