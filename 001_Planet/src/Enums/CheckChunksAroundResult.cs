/*
 * Three results of checking surrounding chunks, valued 0, 1 and 2.
 */
namespace Planet.Enums {
    public enum CheckChunksAroundResult {
        Surrounded, SurroundedWithStubs, NotSurrounded
    }
}
