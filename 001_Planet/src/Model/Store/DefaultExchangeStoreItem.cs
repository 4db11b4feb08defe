using Planet.Enums.Store;

namespace Planet.Model.Store
{
    /// <summary>
    /// Exchange entry the client makes itself, with no server exchange behind it (the default
    /// skin pack, chunk rent, single skins). Ids are negative or the Skin enum value.
    /// </summary>
    public class DefaultExchangeStoreItem : IExchangeStoreItem
    {
        public DefaultExchangeStoreItem(int id, string key, string name, long cost, ClientExchangeType type)
        {
            Id = id;
            Key = key;
            Name = name;
            Cost = cost;
            Type = type;
        }

        public long Cost { get; private set; }

        public int Id { get; private set; }

        public int InventoryItemType
        {
            get { return 0; }
        }

        public string Key { get; private set; }

        public string Name { get; private set; }

        public int ParentId
        {
            get { return 0; }
        }

        public string PriceString
        {
            get { return Cost > 0 ? Cost.ToString() : string.Empty; }
        }

        /// <summary>
        /// The default pack and its skins belong to every player; chunk rent is never owned. The
        /// account's exchanged items do not change client entries, so the setter keeps nothing.
        /// </summary>
        public bool Purchased
        {
            get { return Type == ClientExchangeType.SkinPack || Type == ClientExchangeType.Skin; }
            set { }
        }

        public long RevenueAmount
        {
            get { return 0; }
        }

        public string Sprite
        {
            get { return Key; }
        }

        public StoreItemType StoreItemType
        {
            get { return StoreItemType.Exchange; }
        }

        public ClientExchangeType Type { get; private set; }
    }
}
