/*
 * Wait screen kinds; None is 0, then three waiting reasons.
 */
namespace Planet.Enums {
    public enum WaitingType {
        None,
        Connecting,
        Teleporting,
        Respawning
    }
}
