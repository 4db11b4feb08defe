/*
 * Buy window contract whose Show takes the single IExchangeStoreItem to display.
 */
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Model.Store;
using Planet.View;

namespace Planet.Controller.Store.BuyStoreItemWindow {
    public interface IBuyStoreItemWindowController : IDialogWindowController {
        void Show(IExchangeStoreItem exchangeStoreItem);
    }
}
