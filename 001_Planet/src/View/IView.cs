using System;
using Uniject;
using Uniject.Interface;

namespace Planet.View
{
    /// <summary>
    /// A screen part that starts hidden and is shown and closed by its controller. StateChanged
    /// reports each show (true) and close (false); Destroyed fires when the scene object goes away.
    /// </summary>
    public interface IView : ITestableComponent, IReleasable
    {
        event Action Destroyed;
        event Action<bool> StateChanged;

        bool IsShown { get; }

        /// <summary>
        /// Subscribes the view to language changes and applies the current language.
        /// </summary>
        void Initialize();

        void Close();
        void Show();

        /// <summary>
        /// Shows the view with its widgets raised by zIndex steps of depth.
        /// </summary>
        void Show(int zIndex);
    }
}
