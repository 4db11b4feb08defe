using System;
using protocol;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    /// <summary>
    /// The tutorial's own end of the connection: every action the tutorial sends passes through it,
    /// so the tutorial can follow what the player does, and it keeps the tutorial's look radius.
    /// </summary>
    public interface ILocalServer : IReleasable
    {
        /// <summary>
        /// An action went out to the server.
        /// </summary>
        event Action<pMessage> ActionSent;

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
