using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Model.Store;
using Planet.View;
using UnityEngine;

namespace Planet.Controller.Store.BuyStoreItemWindow {
    public interface IBuySkinItemWindowController : IDialogWindowController {
        IExchangeStoreItem Model { get; }
        /// <summary>
        /// Despite its name, the texture argument is a Texture2D. The offset places the skin inside
        /// that texture.
        /// </summary>
        void Show(IExchangeStoreItem purchaseStoreItem, Texture2D skinPackName, Vector2 textureOffset);
    }
}
