/*
 * Four sun phases, Sleep 0 through Set 3, in declared order.
 */
namespace Planet.Enums.Environment {
    public enum SunState {
        Sleep,
        Rise,
        Walk,
        Set
    }
}
