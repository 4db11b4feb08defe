/*
 * Friendship actions; None is 0, the default, followed by eight others.
 */
namespace Planet.Enums {
    public enum FriendshipAction {
        None,
        ApproveFriendship,
        CancelFriendship,
        Chat,
        DenyFriendship,
        FriendshipRequest,
        Select,
        Teleport,
        Search
    }
}
