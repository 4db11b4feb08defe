/*
 * Extends the stats view base with parameterless play and rewind animation methods.
 */
namespace Planet.View.Game.HUD.Stats
{
	public interface IAnimatingStatsBase : IStatsViewBase
    {
		void PlayAnimation();
		void RewindAnimation();
	}
}
