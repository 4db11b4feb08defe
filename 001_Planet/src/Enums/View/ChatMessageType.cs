/*
 * Three chat message kinds: Message 0, System 1, Death 2.
 */
namespace Planet.Enums.View {
    public enum ChatMessageType {
        Message,
        System,
        Death
    }
}
