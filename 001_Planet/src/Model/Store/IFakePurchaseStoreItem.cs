/*
 * Store item whose only addition to IStoreItem is its FakePurchaseType.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    public interface IFakePurchaseStoreItem : IStoreItem
    {
        FakePurchaseType FakePurchaseType { get; }
    }
}
