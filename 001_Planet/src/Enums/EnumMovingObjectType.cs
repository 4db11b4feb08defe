/*
 * Two moving object kinds: Tile is 0 and Entity is 1.
 */
namespace Planet.Enums {
    public enum EnumMovingObjectType {
        Tile,
        Entity
    }
}
