using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Model.Store;
using Planet.View;
using UnityEngine;

namespace Planet.Controller.Store.BuyStoreItemWindow {
    public interface IBuySkinItemWindowController : IDialogWindowController {
        IExchangeStoreItem Model { get; }
        /// <summary>
        /// The offset places the skin inside the skin pack's texture.
        /// </summary>
        void Show(IExchangeStoreItem exchangeStoreItem, Texture2D skinPackTexture, Vector2 textureOffset);
    }
}
