/*
 * Store item that adds a long Cost, a string Key, a ParentId, a settable Purchased flag, a
 * ClientExchangeType and an inventory item type id.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    public interface IExchangeStoreItem : IStoreItem
    {
        long Cost { get; }
        
        string Key { get; }

        int ParentId { get; }

        bool Purchased { get; set; }

        ClientExchangeType Type { get; }

        int InventoryItemType { get; }
    }
}
