using System;

namespace Planet.Controller
{
    /// <summary>
    /// Interface for interaction with UI window
    /// </summary>
    public interface IInteractableViewController : IViewController
    {
        event Action Closed;
        void OnModalWindowClosed();
        void OnModalWindowShown();
        /// <summary>
        /// Overloads IViewController.ShowView with a nonStackable flag.
        /// </summary>
        void ShowView(bool nonStackable);
        void Hide();
    }
}
