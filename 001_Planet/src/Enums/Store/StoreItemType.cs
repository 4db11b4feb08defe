/*
 * Four store item kinds valued 0 to 3 in declared order.
 */
namespace Planet.Enums.Store {
    public enum StoreItemType {
        Exchange,
        Puchase,
        FakePuchase,
        Reward
    }
}
