/*
 * Dialog-window contract for user info, opened either by id and name or from an enemy object, each
 * with the request source.
 */
namespace Planet.Controller.Game.Windows.UserInfoWindow
{
    using System;
    using Enums;
    using Enums.View;
    using Model.Entity;
    using Shared.Windows.DialogWindow;

    public interface IUserInfoWindowController : IDialogWindowController
    {
        void Show(long playerId, string playerName, UserInfoShowSource showSource);

        void Show(IEnemy enemy, UserInfoShowSource showSource);

        /// <summary>
        /// new hides the inherited one-argument Closed, so subscribers holding an
        /// IDialogWindowController reference get that event, not this one.
        /// </summary>
        new event Action<WindowButtonType, long, string, UserInfoShowSource> Closed;
    }
}
