namespace Planet.View.Game.HUD.Controls
{
    /// <summary>
    /// Survival touch controls, without the fly button.
    /// </summary>
    public interface ISurvivalControlsView : ITouchControlsView
    {
    }
}
