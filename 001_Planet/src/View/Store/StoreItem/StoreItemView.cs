/*
 * Renders one store entry from an IStoreItem model, such as a coin exchange, a skin pack, a
 * real-money purchase or a fake purchase. It shows the name, icon, price, purchased state and
 * bonus badge, and reports clicks on its background through Clicked. Instances are pooled:
 * OnPutToPool drops the Clicked subscribers and disables the view, OnGetFromPool re-enables it,
 * and Initialize rebinds it to a model. Because of this reuse, Initialize first resets every
 * widget to a baseline and then adjusts it per item type.
 */
namespace Planet.View.Store.StoreItem
{
    using System;
    using Enums;
    using Enums.Store;
    using Game.Shared;
    using Model.Store;
    using Tools.Extensions;
    using Tools.NGUIExtensions;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    internal class StoreItemView : RuntimeInstantiatedItem, IStoreItemView
    {
        /// <summary>
        /// These fallback sprites replace model.Sprite when the icon atlas lacks it. The exchange
        /// sprite is the default, and purchase items switch to the other one.
        /// </summary>
        private const string ExchangeDefaultSpriteName = @"ExchangeItems/Default";
        private const string PurchaseDefaultSpriteName = @"PurchaseItems/$0.99";
        /// <summary>
        /// A label layout anchored to the background, used for purchased items, skin packs and
        /// purchase items. Unpurchased non-pack exchange items are unanchored instead.
        /// </summary>
        private readonly AnchorAbsolute _defaultLabelAnchor;
        /// <summary>
        /// The prefab's font size is captured once, so each Initialize undoes the size 20 that a
        /// skin pack sets.
        /// </summary>
        private readonly int _initialLabelSize;

        [Specify]
        private UISprite _background;

        [Specify("BonusAmount/Label")]
        private UILabel _bonusAmountLabel;

        [Specify("BonusAmount")]
        private UISprite _bonusAmountSprite;

        [Specify("ItemIcon")]
        private UISprite _itemIcon;

        [Specify("NameLabel")]
        private UILabel _nameLabel;

        [Specify("PriceIcon")]
        private UISprite _priceIcon;

        [Specify("PriceLabel")]
        private UILabel _priceLabel;

        [Specify("PurchasedAmount")]
        private UILabel _purchasedAmount;

        [Specify("PurchasedIcon")]
        private UISprite _purchasedIcon;

        public StoreItemView([Resource(@"Prefabs/View/Store/StoreItem")] TestableGameObject obj) : base(obj)
        {
            UIEventListener.Get(_background.gameObject).onClick +=
                go => { BackgroundOnClick(); };
            _defaultLabelAnchor = new AnchorAbsolute(_background, 20, -20, 18, 46,
                NGUIExtensions.AnchorRelative.LeftRightBottom);
            _initialLabelSize = _priceLabel.fontSize;
        }

        public event Action<IStoreItem> Clicked;

        public IStoreItem StoreItem { get; private set; }

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            // Clearing the subscribers stops a recycled instance from notifying listeners of the
            // item it showed before.
            Clicked = null;
            Enabled = false;
        }

        /// <summary>
        /// purchasedAmount and count default to -1. They are used only for skin packs and
        /// quantitative exchange items.
        /// </summary>
        public void Initialize(ITransform parent, IStoreItem model, int purchasedAmount = -1, int count = -1)
        {
            Initialize(parent, model.Id.ToString());
            _nameLabel.text = model.Name;
            _priceLabel.text = model.PriceString;
            StoreItem = model;
            _itemIcon.spriteName = model.Sprite;
            _bonusAmountSprite.gameObject.SetActive(false);
            _purchasedIcon.enabled = false;
            _purchasedAmount.enabled = false;
            _priceLabel.enabled = true;
            _priceLabel.fontSize = _initialLabelSize;
            var defaultSpriteName = ExchangeDefaultSpriteName;
            switch (model.StoreItemType)
            {
                case StoreItemType.Exchange:
                    var exchangeStoreItem = (IExchangeStoreItem) model;
                    var isSkinPack = exchangeStoreItem.Type == ClientExchangeType.SkinPack;
                    // A purchased exchange item hides the coin icon and shows the purchased mark.
                    // Its price is hidden unless it is a skin pack, which relabels the price
                    // below.
                    if (exchangeStoreItem.Purchased)
                    {
                        SetPriceIconState(false);
                        _purchasedIcon.enabled = true;
                        _priceLabel.SetUnifiedAnchor(_defaultLabelAnchor);
                        if (!isSkinPack) _priceLabel.enabled = false;
                    }
                    else if (!isSkinPack)
                    {
                        // An unpurchased exchange item is centred horizontally with the coin icon
                        // anchored to it. Prices longer than 5 characters are fixed at width 70
                        // and shrink to fit, while shorter ones resize freely.
                        _priceLabel.SetAnchor((GameObject) null);
                        _priceLabel.cachedTransform.localPosition = new Vector2(0f,
                            _priceLabel.cachedTransform.localPosition.y);
                        if (_priceLabel.text.Length > 5)
                        {
                            _priceLabel.width = 70;
                            _priceLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
                        }
                        else _priceLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
                        SetPriceIconState(true);
                    }
                    // Progress is shown only when both arguments are positive: a mark when the
                    // whole pack is owned, otherwise text such as "2/5".
                    if (isSkinPack)
                    {
                        SetPriceIconState(false);
                        _priceLabel.SetUnifiedAnchor(_defaultLabelAnchor);
                        _priceLabel.text = LangResources.Store.SkinPack;
                        _priceLabel.fontSize = 20;
                        if (purchasedAmount > 0 && count > 0)
                        {
                            if (purchasedAmount == count) _purchasedIcon.enabled = true;
                            else
                            {
                                _purchasedAmount.text = string.Format("{0}/{1}", purchasedAmount, count);
                                _purchasedAmount.enabled = true;
                            }
                        }
                    }
                    else if (exchangeStoreItem is QuantitativeExchangeStoreItem)
                    {
                        // The raw purchasedAmount is shown as text, with no range check.
                        _purchasedIcon.enabled = false;
                        _purchasedAmount.text = purchasedAmount.ToString();
                        _purchasedAmount.enabled = true;
                    }
                    else if (exchangeStoreItem.Type == ClientExchangeType.RentChunk)
                    {
                        _purchasedIcon.enabled = false;
                        _priceLabel.enabled = false;
                    }
                    break;
                case StoreItemType.Puchase:
                    var purchaseStoreItem = (IPurchaseStoreItem) model;
                    _priceLabel.SetUnifiedAnchor(_defaultLabelAnchor);
                    SetPriceIconState(false);
                    // Underground builds always show the badge with the localized free text. Other
                    // builds show it only for a positive BonusAmount.
                    if (Constants.IsUndergroundBuild)
                    {
                        _bonusAmountSprite.gameObject.SetActive(true);
                        _bonusAmountLabel.text = LangResources.Common.Free;
                    }
                    else if (purchaseStoreItem.BonusAmount > 0)
                    {
                        _bonusAmountSprite.gameObject.SetActive(true);
                        _bonusAmountLabel.text = string.Format(LangResources.Store.BonusAmount,
                            purchaseStoreItem.BonusAmount);
                    }
                    defaultSpriteName = PurchaseDefaultSpriteName;
                    break;
                // A fake purchase shows no price, coin icon or purchased mark.
                case StoreItemType.FakePuchase:
                    SetPriceIconState(false);
                    _purchasedIcon.enabled = false;
                    _priceLabel.enabled = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // The fallback is applied after the switch, so purchase items get the purchase default
            // sprite.
            if (_itemIcon.atlas.GetSprite(model.Sprite) == null)
                _itemIcon.spriteName = defaultSpriteName;
        }

        protected virtual void OnClicked()
        {
            var handler = Clicked;
            if (handler != null) handler(StoreItem);
        }

        private void BackgroundOnClick()
        {
            OnClicked();
        }

        /// <summary>
        /// When state is true, the coin icon is shown and anchored to the price label so it follows
        /// the label's position. When false, it is hidden and unanchored.
        /// </summary>
        private void SetPriceIconState(bool state)
        {
            _priceIcon.enabled = state;
            if (state) _priceIcon.SetAnchor(_priceLabel.cachedTransform);
            else _priceIcon.SetAnchor((Transform) null);
        }
    }
}
