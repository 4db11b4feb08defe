namespace Planet.View.Game.HUD.Stats.LivesStats
{
    /// <summary>
    /// Row of heart icons right above the hotbar.
    /// </summary>
    public interface ILivesStatsView : IPoisonableStatsBase
    {
    }
}
