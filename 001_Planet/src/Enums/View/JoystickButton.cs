/*
 * Internal joystick zones: Center 0, then four directions 1 to 4.
 */
namespace Planet.Enums.View {
    internal enum JoystickButton {
        Center,
        Forward,
        Backward,
        Left,
        Right
    }
}
