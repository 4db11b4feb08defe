using System;
using Planet.Controller.Game;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// All player input of a game, from the keyboard, the pointer and the on-screen controls.
    /// Nothing is raised while it is disabled.
    /// </summary>
    public interface IUserInputService
    {
        event Action EscapePressed;

        /// <summary>
        /// A number key, Alpha1 to Alpha9, went down.
        /// </summary>
        event Action<KeyCode> AlphanumericKeyButtonPressed;

        event Action CButtonPressed;

        /// <summary>
        /// true when Control goes down, false when it is let go.
        /// </summary>
        event Action<bool> ControlButtonPressed;

        event Action EButtonPressed;

        event Action F1ButtonPressed;

        event Action F2ButtonPressed;

        event Action HButtonPressed;

        /// <summary>
        /// The scroll wheel turned by that much.
        /// </summary>
        event Action<float> Scrolled;

        event Action TButtonPressed;

        /// <summary>
        /// Move direction, each axis in [-1, 1]; y is forward, x is right.
        /// </summary>
        event Action<Vector2> Move;

        event Action<Quaternion> Look;

        event Action<bool> FlyUp;

        event Action<bool> FlyDown;

        event Action<bool> FlyModeSet;

        event Action<bool> SneakModeSet;

        event Action<bool, Vector2> Select;

        event Func<Vector2, ProcessBlockResult> Build;

        event Action<Vector2> DigStart;

        event Func<Vector2, DigEventArgs, ProcessBlockResult> Dig;

        event Action DigStop;

        bool Enabled { get; }

        void Enable();

        void Disable();

        void FinishDig(float elapsedTime);

        /// <summary>
        /// Starts looking from the head's rotation: pitch in x, yaw in y, in degrees.
        /// </summary>
        void InitializeRotationAngle(Vector2 headRotation);

        void RegisterKeyboardController();

        void RegisterTouchInputController();

        void SetIsNewBlockSelected(bool isNewBlock);

        /// <summary>
        /// On for items that are used by holding, such as food and the bow.
        /// </summary>
        void SetUseMode(bool isUsing);

        /// <summary>
        /// Shows the on-screen controls.
        /// </summary>
        void ShowView();

        void UnregisterKeyboardController();

        void UnregisterTouchInputController();
    }
}
