using System;

namespace Planet.View
{
    /// <summary>
    /// A view that reports Escape while it is shown.
    /// </summary>
    public interface IInteractableView : IView
    {
        event Action EscapePressed;
    }
}
