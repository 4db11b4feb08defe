/*
 * Skin list contract; Show overloads take nothing, an item, or a pack with a more-coins flag, and
 * Closed returns a bool and an item.
 */
using Planet.Model.Store;
using Planet.View;
using System;

namespace Planet.Controller.Store.SkinList {
    public interface ISkinListController : IInteractableViewController {
        event Action<bool, IExchangeStoreItem> Closed;
        void Show(bool showMoreCoinsButton = true);
        void Show(IExchangeStoreItem exchangeStoreItem);
        void Show(IExchangeStoreItem skinPack, bool showMoreCoinsButton);
    }
}
