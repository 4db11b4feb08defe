/*
 * Internal buy window for items bought by quantity: Show takes an item and an amount, and Closed
 * reports the button and an int.
 */
using Planet.Enums.View;
using Planet.Model.Store;
using System;

namespace Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow {
    internal interface IBuyQuantitativeStoreItemWindowController : IBuyStoreItemWindowController {
        event Action<WindowButtonType, int> Closed;
        void Show(IExchangeStoreItem exchangeStoreItem, int amount);
    }
}
