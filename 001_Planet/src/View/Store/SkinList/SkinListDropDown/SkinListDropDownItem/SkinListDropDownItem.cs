/*
 * A pooled drop-down row for an exchange item that can also show purchase progress. A full
 * purchase is shown as an icon, and a partial one as an "owned/total" label. Both markers are
 * hidden each time the row is taken from the pool, and Initialize shows at most one of them.
 */
using Planet.Model.Store;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem
{
    internal class SkinListDropDownItem : ColorDropDownItem<IExchangeStoreItem>, ISkinListDropDownItem
    {
        public SkinListDropDownItem([Resource("Prefabs/View/Store/SkinList/SkinListDropDownItem")] TestableGameObject obj)
            : base(obj)
        {
        }

        [Specify("PurchasedAmount")]
        private UILabel _purchasedAmount;

        [Specify("PurchasedIcon")]
        private UISprite _purchasedIcon;

        /// <summary>
        /// Resets both markers so a reused row does not keep the previous item's progress.
        /// </summary>
        public override void OnGetFromPool()
        {
            base.OnGetFromPool();
            _purchasedIcon.enabled = false;
            _purchasedAmount.enabled = false;
        }

        /// <summary>
        /// The -1 defaults, or any value that is zero or below, show no marker. For purchasedAmount
        /// 5 and count 5 the icon appears; for 2 and 5 the label reads "2/5".
        /// </summary>
        public void Initialize(ITransform parent, IExchangeStoreItem model, int purchasedAmount = -1, int count = -1)
        {
            Initialize(parent, model, model.Name, model.Sprite);
            if (purchasedAmount > 0 && count > 0)
            {
                if (purchasedAmount == count)
                {
                    _purchasedIcon.enabled = true;
                }
                else
                {
                    _purchasedAmount.text = string.Format("{0}/{1}", purchasedAmount, count);
                    _purchasedAmount.enabled = true;
                }
            }
        }
    }
}
