/*
 * Update urgency values, both negative: -1 available, -2 critical.
 */
namespace Planet.Enums {
    public enum ClientUpdateUrgency {
        UpdateAvailable = -1,
        CriticalUpdateAvailable = -2
    }
}
