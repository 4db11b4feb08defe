using System;
using Uniject.Interface;

namespace Planet.Service.Survival
{
    /// <summary>
    /// Asks the server whether the portal the player stands in is active, and teleports through it.
    /// </summary>
    public interface IPortalActivationService : IReleasable
    {
        /// <summary>
        /// The server's answer: true when the portal is active.
        /// </summary>
        event Action<bool> RemotePortalStatusEvent;

        /// <summary>
        /// The portal block's metadata (0 to 3) gives its direction.
        /// </summary>
        void ActivatePortal(byte metaData);

        void TeleportToDirection();
    }
}
