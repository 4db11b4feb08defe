/*
 * Base controls view with a settable sneak mode, its UIWidget, EnableCross and an integer offset.
 */
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.HUD.Controls
{
    public interface IControlsView : IView
    {
        bool         IsSneakMode { get; set; }
        UIWidget     Widget { get; }

        void         EnableCross(bool value);
        void         SetOffset(int offset);
    }
}
