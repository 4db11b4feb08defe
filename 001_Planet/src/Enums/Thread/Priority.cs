/*
 * Thread priorities: values rise as priority falls, Highest 0 to Normal 2; MainThread is -1.
 */
namespace Planet.Enums.Thread {
    public enum Priority {
        MainThread = -1,
        Highest = 0,
        High = 1,
        Normal = 2
    }
}
