/*
 * A single fake purchase kind, FreeCoins, with value 0.
 */
namespace Planet.Enums.Store {
    public enum FakePurchaseType {
        FreeCoins
    }
}
