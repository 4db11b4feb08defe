/*
 * Extends the position info widget with a PositionBarClick event.
 */
using System;

namespace Planet.Controller.Game.HUD.PositionInfo
{
  public interface ICreativePositionInfoController : IPositionInfoController
  {
    event Action PositionBarClick;
  }
}
