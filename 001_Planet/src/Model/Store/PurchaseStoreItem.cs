using System;
using Planet.Enums.Store;
using protocol;
using UnityEngine.Purchasing;

namespace Planet.Model.Store
{
    /// <summary>
    /// Coin pack sold through the platform store: the server product joined to the store's product
    /// (whose localized price string is shown).
    /// </summary>
    public class PurchaseStoreItem : IPurchaseStoreItem
    {
        public PurchaseStoreItem(pProduct product, Product storeProduct)
        {
            Id = product.id;
            Sku = product.sku;
            Price = product.price;
            RevenueAmount = product.revenue_amount;
            IsVisible = product.is_visible;
            Name = product.revenue_amount.ToString();
            PriceString = storeProduct != null && !string.IsNullOrEmpty(storeProduct.metadata.localizedPriceString)
                ? storeProduct.metadata.localizedPriceString
                : product.price_string;
        }

        public int BonusAmount { get; private set; }

        public int Id { get; private set; }

        public bool IsVisible { get; private set; }

        public string Name { get; private set; }

        public float Price { get; private set; }

        public string PriceString { get; private set; }

        public long RevenueAmount { get; private set; }

        public string Sku { get; private set; }

        public string Sprite
        {
            get { return Sku; }
        }

        public StoreItemType StoreItemType
        {
            get { return StoreItemType.Puchase; }
        }

        /// <summary>
        /// The bonus is what this pack gives beyond the cheapest pack's coins-per-price rate.
        /// </summary>
        public void SetBonusAmount(float ratio)
        {
            BonusAmount = Math.Max(0, (int) Math.Round(RevenueAmount - ratio * Price));
        }
    }
}
