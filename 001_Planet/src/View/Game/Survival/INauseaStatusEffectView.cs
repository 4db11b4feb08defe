/*
 * Declares one read-write Enable flag for the nausea status effect view.
 */
namespace Planet.View.Game.Survival
{
    public interface INauseaStatusEffectView
    {
        bool Enable { get; set; }
    }
}
