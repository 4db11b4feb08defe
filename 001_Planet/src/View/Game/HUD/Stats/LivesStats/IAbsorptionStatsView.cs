namespace Planet.View.Game.HUD.Stats.LivesStats
{
    /// <summary>
    /// Row of absorption icons one row above the lives.
    /// </summary>
    public interface IAbsorptionStatsView : IStatsViewBase
    {
    }
}
