/*
 * Four dirty states; None is 0 and therefore the default value.
 */
namespace Planet.Enums {
    public enum DirtyStatus {
        None,
        PriorityDirty,
        Dirty,
        LightDirty
    }
}
