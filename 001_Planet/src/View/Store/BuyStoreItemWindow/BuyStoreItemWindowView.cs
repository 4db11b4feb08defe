/*
 * A purchase confirmation window that shows an exchange item's price, icon and name, with Buy and
 * Close buttons. PriceLabel is left protected so the quantitative subclass can write totals into
 * it.
 */
using Planet.Enums;
using Planet.Model.Store;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.BuyStoreItemWindow
{
    internal class BuyStoreItemWindowView : Shared.Windows.DialogWindow.DialogWindowView, IBuyStoreItemWindowView
    {
        public BuyStoreItemWindowView(
            [Resource("Prefabs/View/Store/BuyStoreItemWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            UIRootInheritor.IUIRootInheritor inheritor) : base(obj, inheritor)
        {
        }

        [Specify("InnerBackground/PriceLabel")]
        protected UILabel PriceLabel { get; set; }

        [Specify("InnerBackground/IconSprite")]
        private UISprite _iconSprite;

        private const string DefaultSpriteName = "ExchangeItems/Default";

        [Specify]
        protected override UISprite Background { get; set; }


        /// <summary>
        /// The sprite name is assigned first and then looked up in the atlas. If the atlas has no
        /// sprite by that name, the default exchange icon is shown instead.
        /// </summary>
        public void Show(IExchangeStoreItem exchangeStoreItem)
        {
            PriceLabel.text = exchangeStoreItem.PriceString;
            _iconSprite.spriteName = exchangeStoreItem.Sprite;
            if ( _iconSprite.atlas.GetSprite(exchangeStoreItem.Sprite) == null )
            {
                _iconSprite.spriteName = DefaultSpriteName;
            }
            SetParameters(exchangeStoreItem.Name, null, LangResources.Store.Buy, LangResources.Windows.Close);
        }
    }
}
