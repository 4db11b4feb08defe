/*
 * Store tabs Exchange 0 to FreeCoins 2, with None last at 3.
 */
namespace Planet.Enums.View.Store {
    public enum StoreType {
        Exchange,
        Purchase,
        FreeCoins,
        None
    }
}
