using protocol;

namespace Planet.Model.Store
{
    /// <summary>
    /// Goods bought in any amount; never counts as purchased.
    /// </summary>
    public class QuantitativeExchangeStoreItem : ExchangeStoreItem
    {
        public QuantitativeExchangeStoreItem(pExchange exchange, string name)
            : base(exchange, name, false)
        {
        }
    }
}
