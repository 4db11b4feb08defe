namespace Planet.View.Game.HUD.Controls
{
    /// <summary>
    /// Survival keyboard controls, without the fly indicator.
    /// </summary>
    public interface ISurvivalStandaloneControlsView : IStandaloneControlsView
    {
    }
}
