/*
 * Four block shape kinds, valued 0 to 3 in declared order.
 */
namespace Planet.Enums {
    public enum BlockType {
        Cube,
        Flat,
        Stairs,
        Cross
    }
}
