using System;
using System.Collections.Generic;
using Planet.Model.Store;
using Planet.Service.Rewards;
using protocol;

namespace Planet.Service.Store
{
    /// <summary>
    /// The game's store: coin packs bought through the platform billing, coin exchanges and
    /// rewarded activities. Billing answers come back through the events.
    /// </summary>
    public interface IStoreService
    {
        event Action<IExchangeStoreItem, ActionError, int> ExchangeFailed;

        event Action<IExchangeStoreItem> ExchangeSuccess;

        event Action<IPurchaseStoreItem> PurchaseCanceled;

        event Action<IPurchaseStoreItem> PurchaseSuccess;

        /// <summary>
        /// Raised once billing is up, also when it lists no purchases (see CoinsStoreReady).
        /// </summary>
        event Action Ready;

        event Action<RewardService.FailReason> RewardFailed;

        event Action<long> RewardSuccess;

        /// <summary>
        /// The server refused a receipt; the flag tells whether it will be sent again.
        /// </summary>
        event Action<IPurchaseStoreItem, ActionError, bool> ServerPurchaseFailed;

        /// <summary>
        /// The platform store refused or could not make the purchase.
        /// </summary>
        event Action<IPurchaseStoreItem> StorePurchaseFailed;

        event Action TransactionRestored;

        bool CoinsStoreReady { get; }

        IExchangeStoreItem DefaultSkinPack { get; }

        List<IExchangeStoreItem> Exchanges { get; }

        List<IFakePurchaseStoreItem> FakePurchases { get; }

        bool LastPurchaseSucceeded { get; }

        List<IPurchaseStoreItem> Purchases { get; }

        bool RemoveAdsExchangeAvailable { get; }

        bool RemoveAdsPurchased { get; }

        bool RemoveAdsWithAnyPurchase { get; }

        List<IRewardStoreItem> Rewards { get; }

        void Exchange(int exchangeId, int amount = 1);

        void InitializeExchanges();

        void InitiateProcessDeferredPurchases();

        void Purchase(string id);

        void Reward(IRewardStoreItem type);
    }
}
