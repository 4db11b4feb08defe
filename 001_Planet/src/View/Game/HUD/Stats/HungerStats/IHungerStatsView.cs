namespace Planet.View.Game.HUD.Stats.HungerStats
{
    /// <summary>
    /// Row of hunger icons that fills from the right.
    /// </summary>
    public interface IHungerStatsView : IPoisonableStatsBase
    {
    }
}
