/*
 * Notification view: Initialize takes an anchor, and messages go to a centre label or a top label.
 * The top label fades by default, and IsFade is readable.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared;

namespace Planet.View.Game.HUD.Notifications
{
    public interface INotificationsView : IView
    {
        bool        IsFade { get; }

        void        Initialize(AnchorAdvanced anchorAdvanced);
        void        ShowCenterLabelMessage(string message);
        void        ShowTopLabelMessage(string description, bool fade = true);
    }
}
