/*
 * Store controller contract: Show overloads open the store by cost, by store tab (Exchange by
 * default), by a single item or by exchange type; Update passes a new teleport scroll count, and
 * Closed reports a StoreControllerActionType.
 */
using System;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Store;
using Planet.View;

namespace Planet.Controller.Store {
    public interface IStoreController : IInteractableViewController {
        event Action<StoreControllerActionType> Closed;
        void Update(int teleportScrollCount);
        void Show(long cost);
        void Show(StoreType storeType = StoreType.Exchange, int teleportScrollCount = 0, bool quitFromStore = false);
        void Show(IExchangeStoreItem exchange, int teleportScrollCount = 0);
        void Show(ClientExchangeType exchangeType, int teleportScrollCount = 0, bool quitFromStore = false);
    }
}
