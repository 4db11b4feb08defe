/*
 * Three message severities: Message 0, Warning 1, Error 2.
 */
namespace Planet.Enums {
    public enum SystemMessagesType {
        Message,
        Warning,
        Error
    }
}
