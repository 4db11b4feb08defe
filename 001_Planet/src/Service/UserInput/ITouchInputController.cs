using System;
using Planet.Controller;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// On-screen controls: the move pad and the jump, sneak and fly buttons.
    /// </summary>
    public interface ITouchInputController : IViewController
    {
        /// <summary>
        /// Move pad position, each axis in [-1, 1]; y is forward.
        /// </summary>
        event Action<Vector2> Move;

        /// <summary>
        /// true while jump is held; while flying it rises.
        /// </summary>
        event Action<bool> FlyUp;

        event Action<bool> FlyDown;

        event Action<bool> FlyModeSet;

        event Action<bool> SneakModeSet;
    }
}
