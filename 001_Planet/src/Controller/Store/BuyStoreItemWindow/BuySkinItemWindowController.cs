using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Model.Store;
using Planet.View;
using Planet.View.Store.BuyStoreItemWindow;
using UnityEngine;

namespace Planet.Controller.Store.BuyStoreItemWindow
{
    /// <summary>
    /// The purchase dialog for a skin, with the skin's preview cut out of its pack texture; the
    /// skin shown is kept as Model for the listener of Closed.
    /// </summary>
    public class BuySkinItemWindowController : DialogWindowController, IBuySkinItemWindowController
    {
        private readonly IBuySkinItemWindowView _view;

        public BuySkinItemWindowController(IViewStack viewStack, IBuySkinItemWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        public IExchangeStoreItem Model { get; private set; }

        public void Show(IExchangeStoreItem exchangeStoreItem, Texture2D skinPackTexture, Vector2 textureOffset)
        {
            Model = exchangeStoreItem;
            _view.Show(exchangeStoreItem, skinPackTexture, textureOffset);
            ShowView();
        }
    }
}
