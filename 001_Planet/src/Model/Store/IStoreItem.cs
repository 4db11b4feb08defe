/*
 * Common members of every store entry: id, name, price as a string, a long revenue amount, a
 * sprite name and a StoreItemType.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    public interface IStoreItem
    {
        int Id { get; }

        string Name { get; }
        
        string PriceString { get; }

        long RevenueAmount { get; }
        
        string Sprite { get; }

        StoreItemType StoreItemType { get; }
    }
}
