/*
 * Adds to the stats view base one method that takes an absorption flag for the vertical offset.
 */
namespace Planet.View.Game.HUD.Stats.ArmorStats
{
    public interface IArmorStatsView : IStatsViewBase
    {
        void SetVerticalOffset(bool isAbsorptionEnabled);
    }
}
