using System;

namespace Planet.View.MainMenu.SelectServerView
{
    /// <summary>
    /// The server choice of Change server: the servers the client knows, one chosen.
    /// </summary>
    public interface ISelectServerView : IInteractableView
    {
        /// <summary>
        /// Raised once a server is chosen; the current game type's address is then that server.
        /// </summary>
        event Action ServerSelectionCompleted;
    }
}
