using System;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Keyboard input of the standalone build; finger gestures reach it through the finger input
    /// service.
    /// </summary>
    public interface IKeyboardInputService : IFingerInputService
    {
        event Action EscapePressed;

        /// <summary>
        /// true while input is enabled.
        /// </summary>
        bool Lock { get; set; }

        /// <summary>
        /// Camera pitch (x) and yaw (y) in degrees.
        /// </summary>
        Vector2 RotationAngle { get; set; }

        void Enable();

        void Disable();
    }
}
