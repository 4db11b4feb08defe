/*
 * Declares the base stats view: an integer current value, a setter, scaling by free size, and its
 * widget.
 */
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.Stats
{
  public interface IStatsController : IViewController, IReleasable
  {
    int CurrentValue { get; }

    void SetValue(int value);

    void SetScale(int freeSize);

    UIWidget Widget { get; }
  }
}
