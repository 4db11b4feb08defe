namespace Planet.View.Game.GameMenu
{
    /// <summary>
    /// Survival in-game menu with the options and respawn buttons.
    /// </summary>
    public interface ISurvivalGameMenuView : IGameMenuView
    {
    }
}
