/*
 * Declares a releasable notification view with anchoring, goal completion and a top label message.
 * Both fade and sound default to true.
 */
using Planet.Tools.NGUIExtensions;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.Notifications
{
  public interface INotificationsController : IViewController, IReleasable
  {
    void Initialize(AnchorAdvanced anchorAdvanced);

    void ShowGoalComplete();

    void ShowTopLabelMessage(string message, bool fade = true, bool sound = true);
  }
}
