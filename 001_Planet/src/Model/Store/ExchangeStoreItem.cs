/*
 * Wraps one server exchange offer as a store entry. It copies id, key, price, revenue, parent and
 * inventory item type from the pExchange, and takes the display name and owned flag from the
 * caller.
 */
using Planet.Enums.Store;
using protocol;

namespace Planet.Model.Store
{
    /// <summary>
    /// Exchange of coins for something the server sells (remove ads, skin packs, skins, goods).
    /// </summary>
    public class ExchangeStoreItem : IExchangeStoreItem
    {
        public ExchangeStoreItem(pExchange exchange, string name, bool purchased)
        {
            Id = exchange.id;
            Key = exchange.key;
            Name = name;
            Cost = exchange.price;
            RevenueAmount = exchange.revenue_amount;
            ParentId = exchange.parent_id;
            InventoryItemType = exchange.inventory_item_type;
            // The client enum carries the wire values of ExchangeType.
            Type = (ClientExchangeType) (int) exchange.type;
            // Purchased is the only value with a public setter, so the owned flag can change after
            // the entry is built.
            Purchased = purchased;
        }

        public long Cost { get; private set; }

        public int Id { get; private set; }

        public int InventoryItemType { get; private set; }

        public string Key { get; private set; }

        public string Name { get; private set; }

        public int ParentId { get; private set; }

        public string PriceString
        {
            // Shows the price as a plain number even when it is 0.
            get { return Cost.ToString(); }
        }

        public bool Purchased { get; set; }

        public long RevenueAmount { get; private set; }

        public string Sprite
        {
            // The sprite is looked up by the exchange's key.
            get { return Key; }
        }

        public StoreItemType StoreItemType
        {
            get { return StoreItemType.Exchange; }
        }

        public ClientExchangeType Type { get; private set; }
    }
}
