/*
 * Three friendship states; Approved is 0, so the default is Approved.
 */
namespace Planet.Enums {
    public enum FriendshipStatus {
        Approved,
        Pending,
        None
    }
}
