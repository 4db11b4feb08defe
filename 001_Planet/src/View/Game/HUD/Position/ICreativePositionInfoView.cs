/*
 * Extends the position info view contract with a PositionBarClicked event that carries no
 * arguments.
 */
using System;

namespace Planet.View.Game.HUD.Position
{
    internal interface ICreativePositionInfoView : IPositionInfoView
    {
        event Action PositionBarClicked;
    }
}
