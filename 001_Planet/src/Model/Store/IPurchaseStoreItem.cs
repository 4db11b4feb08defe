/*
 * Store item with a SKU, a float Price and visibility. SetBonusAmount takes a float ratio, while
 * BonusAmount reads back an int.
 */
namespace Planet.Model.Store
{
    public interface IPurchaseStoreItem : IStoreItem
    {
        int BonusAmount { get; }

        bool IsVisible { get; }

        float Price { get; }

        string Sku { get; }

        void SetBonusAmount(float ratio);
    }
}
