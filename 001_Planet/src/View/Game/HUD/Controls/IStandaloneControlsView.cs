/*
 * Controls view that adds one indicator scale and a sneak indicator toggle.
 */
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.HUD.Controls
{
    public interface IStandaloneControlsView : IControlsView
    {
        void    SetScale(float indicatorsScale);
        void    SetSneakIndicatorActive(bool value);
    }
}
