/*
 * Input-window contract for problem reports. Show takes an email defaulting to null, and Closed
 * returns the button with two strings.
 */
namespace Planet.Controller.Shared.Windows.ReportProblemWindow
{
    using System;
    using Enums.View;
    using InputWindow;

    public interface IReportProblemWindowController : IInputWindowController
    {
        void Show(string email = null);

        event Action<WindowButtonType, string, string> Closed;
    }
}
