namespace Planet.View.Game.HUD.Stats.OxygenStats
{
    /// <summary>
    /// Row of oxygen icons, one icon per unit.
    /// </summary>
    public interface IOxygenStatsView : IStatsViewBase
    {
    }
}
