/*
 * Message sprite choice: None is 0 and Death is 1.
 */
namespace Planet.Enums {
    public enum MessageSpriteType {
        None,
        Death
    }
}
