using System;
using Planet.Service.Network;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    /// <summary>
    /// The tutorial's own server, inside the client: the network end of the tutorial's action
    /// service, which answers every action itself. It keeps the tutorial's look radius.
    /// </summary>
    public interface ILocalServer : INetworkService, IReleasable
    {
        /// <summary>
        /// The player asked to respawn.
        /// </summary>
        event Action Respawn;

        /// <summary>
        /// The goal the tutorial restarts from after a respawn.
        /// </summary>
        int TaskToRestart { get; set; }

        /// <summary>
        /// Gives the player's look radius back as it was before the tutorial.
        /// </summary>
        void RestoreLookRadius();
    }
}
