/*
 * View-controller contract for controls help, opened with an in-game flag and raising Closed.
 */
namespace Planet.Controller.Shared.ControlsHelp
{
    using System;

    public interface IControlsHelpController : IViewController
    {
        event Action Closed;

        void Show(bool inGame);
    }
}
