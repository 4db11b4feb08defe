/*
 * Three survival inventory buttons: Armor 0, Craft 1, StatusEffect 2.
 */
namespace Planet.Enums.View {
    public enum SurvivalInventoryWindowButtonType {
        Armor,
        Craft,
        StatusEffect
    }
}
