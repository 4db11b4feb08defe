/*
 * Declares a releasable controller that owns an IView, reports whether it is shown, and shows or
 * closes it.
 */
using Planet.View;
using Uniject.Interface;

namespace Planet.Controller
{
    public interface IViewController : IReleasable
    {
        IView View { get; }
        bool IsShown { get; }
        void Close(bool forcibly = false);
        void ShowView();
    }
}
