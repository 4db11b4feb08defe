/*
 * Adds a SetValue overload with highlight and poison flags; isPoisoned defaults to false.
 */
namespace Planet.View.Game.HUD.Stats
{
    public interface IPoisonableStatsBase : IAnimatingStatsBase
    {
        void SetValue(int val, bool highLighted, bool isPoisoned = false);
    }
}
