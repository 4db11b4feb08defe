/*
 * Describes a store tile with no price or revenue, told apart only by its FakePurchaseType, which
 * also names its sprite.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    /// <summary>
    /// Store tile that looks like a coin pack but opens another screen (free coins).
    /// </summary>
    public class FakePurchaseStoreItem : IFakePurchaseStoreItem
    {
        public FakePurchaseStoreItem(FakePurchaseType fakePurchaseType, string name)
        {
            FakePurchaseType = fakePurchaseType;
            Name = name;
        }

        public FakePurchaseType FakePurchaseType { get; private set; }

        public int Id
        {
            // Turns the enum value into a negative id: value 0 gives -1, value 2 gives -3, so each
            // value from 0 up gives an id below 0.
            get { return -(int) FakePurchaseType - 1; }
        }

        public string Name { get; private set; }

        public string PriceString
        {
            get { return string.Empty; }
        }

        public long RevenueAmount
        {
            get { return 0; }
        }

        public string Sprite
        {
            get { return FakePurchaseType.ToString(); }
        }

        public StoreItemType StoreItemType
        {
            get { return StoreItemType.FakePuchase; }
        }
    }
}
