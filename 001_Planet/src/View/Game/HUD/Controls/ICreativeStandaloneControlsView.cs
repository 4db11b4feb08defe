/*
 * Standalone controls that add a settable fly mode and a fly indicator toggle.
 */
namespace Planet.View.Game.HUD.Controls
{
    public interface ICreativeStandaloneControlsView : IStandaloneControlsView
    {
        bool IsFlyMode { get; set; }

        void    SetFlyIndicatorActive(bool value);
    }
}
