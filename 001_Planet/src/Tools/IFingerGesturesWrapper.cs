using System;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Finger events of the touch gestures library, given as the finger's index and its screen
    /// position in pixels.
    /// </summary>
    public interface IFingerGesturesWrapper
    {
        event Action<int, Vector2> FingerDown;

        event Action<int, Vector2> FingerMove;

        /// <summary>
        /// Raised every frame a finger is held without moving.
        /// </summary>
        event Action<int, Vector2> FingerStationary;

        event Action<int, Vector2> FingerUp;
    }
}
