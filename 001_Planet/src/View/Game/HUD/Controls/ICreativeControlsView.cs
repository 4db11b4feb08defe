/*
 * Touch controls that add a settable fly mode, a fly click event and a sneak press event carrying
 * a bool.
 */
using System;

namespace Planet.View.Game.HUD.Controls
{
    public interface ICreativeControlsView : ITouchControlsView
    {
        bool    IsFlyMode { get; set; }

        event Action    FlyButtonClick;
        event Action<bool> SneakButtonPress;
    }
}
