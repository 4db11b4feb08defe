/*
 * Connects Unity In-App Purchasing, server protocol events, account data and persisted options
 * into one store model of coin purchases, exchanges and rewards. The constructor subscribes to
 * protocol, reward, localization and quit events, then starts Unity Purchasing, or waits for
 * protocol settings first. OnInitialized then builds Purchases from server products that the
 * platform store also offers. ProcessPurchase validates a receipt, saves it in
 * Options.DeferredPurchases (receipt to SKU) and sends it to the server. Server success or failure
 * events then remove the receipt or schedule a timed resend. Exchanges stays null until
 * InitializeExchanges runs, and its purchased flags come from the account's exchanged items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Rewards;
using Planet.Service.Skin;
using Planet.Tools;
using protocol;
using Uniject.Impl;
using UnityEngine;
using UnityEngine.Advertisements.MiniJSON;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

namespace Planet.Service.Store
{
    /// <summary>
    /// Implements both the app-facing IStoreService and Unity's IStoreListener callbacks, so Unity
    /// Purchasing calls into this same instance once UnityPurchasing.Initialize has been given it.
    /// </summary>
    internal class StoreService : IStoreService, IStoreListener
    {
        #region Private fields

        private readonly IAccount _account;
        private readonly IOptionsService _optionsService;
        private readonly IProcessActionService _processActionService;
        private readonly ISetupProtocolSettings _protocolSettings;
        private readonly IRewardService _rewardService;
        private readonly ISkinService _skinService;
        private readonly IWindowsService _windowsService;

        /// <summary>
        /// Receipts resent by ProcessDeferredPurchases and still waiting for a server answer; a
        /// receipt is added on every resend, so it can appear more than once, and List.Remove drops
        /// one occurrence.
        /// </summary>
        private readonly List<String> _processingDeferredPurchases = new List<String>();
        /// <summary>
        /// Lazy cache for RemoveAdsExchangeAvailable; once computed it is kept even when
        /// InitializeExchanges later rebuilds Exchanges.
        /// </summary>
        private Boolean? _removeAdsExchangeAvailable;
        private Boolean _removeAdsPurchased;
        /// <summary>
        /// Retry timer created by the first retryable server purchase failure; its Elapsed handler
        /// resends stored receipts, and System.Timers.Timer raises Elapsed on a thread-pool thread
        /// rather than Unity's main thread.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Null until Unity Purchasing calls OnInitialized; Purchase refuses to start a purchase
        /// while it is null.
        /// </summary>
        private IStoreController _storeController;
        /// <summary>
        /// Built in InitializeBiller from the tangle data and the bundle identifier, and used by
        /// ProcessPurchase on Android, iPhone and macOS players.
        /// </summary>
        private CrossPlatformValidator _validator;

        #endregion

        #region C-tor

        public StoreService(
            IProcessActionService processActionService,
            IProcessEventService processEventService,
            ISetupProtocolSettings protocolSettings,
            IAccount account,
            ISkinService skinService,
            IOptionsService optionsService,
            IWindowsService windowsService,
            ILocalizationService localizationService,
            IRewardService rewardService,
            IUnityEventService eventService)
        {
            _protocolSettings = protocolSettings;
            _account = account;
            _skinService = skinService;
            _optionsService = optionsService;
            _windowsService = windowsService;
            _processActionService = processActionService;
            _rewardService = rewardService;

            // Server replies to exchange, purchase and reward requests arrive through these
            // handlers, not as return values of the request calls.
            processEventService.ExchangeFailedEvent += ProcessEventServiceOnExchangeFailedEvent;
            processEventService.ExchangeSucceededEvent += ProcessEventServiceOnExchangeSucceededEvent;
            processEventService.PurchaseFailed += ProcessEventServiceOnPurchaseFailed;
            processEventService.PurchaseSucceeded += ProcessEventServiceOnPurchaseSucceeded;
            processEventService.ProductsUpdated += ProcessEventServiceOnProductsUpdated;
            processEventService.RewardActivitySucceeded += ProcessEventServiceOnRewardActivitySucceeded;
            processEventService.ActionFailed += ProcessEventServiceOnActionFailed;

            // These lists must exist before InitializePurchases, PopulateRewards and
            // InitializeExchanges run, because those call Clear and Add on them; Exchanges is
            // deliberately left null here.
            Purchases = new List<IPurchaseStoreItem>();
            FakePurchases = new List<IFakePurchaseStoreItem>();
            Rewards = new List<IRewardStoreItem>();

            localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;

            // Either initializes billing now or registers a one-shot wait on protocol settings;
            // Unity answers later through OnInitialized or OnInitializeFailed.
            InitializePurchases();
            _rewardService.ActionFailed += RewardServiceOnActionFailed;
            _rewardService.ActionSucceeded += RewardServiceOnActionSucceeded;
            eventService.ApplicationQuit += EventServiceOnApplicationQuit;
        }

        #endregion

        #region IStoreService impl

        #region Events

        public event Action<IExchangeStoreItem, ActionError, int> ExchangeFailed;
        public event Action<IExchangeStoreItem> ExchangeSuccess;
        public event Action<IPurchaseStoreItem> PurchaseCanceled;
        public event Action<IPurchaseStoreItem> PurchaseSuccess;
        public event Action Ready;
        public event Action<RewardService.FailReason> RewardFailed;
        public event Action<long> RewardSuccess;
        public event Action<IPurchaseStoreItem, ActionError, Boolean> ServerPurchaseFailed;
        public event Action<IPurchaseStoreItem> StorePurchaseFailed;
        public event Action TransactionRestored;

        #endregion

        #region Properties

        /// <summary>
        /// True only when OnInitialized found at least one visible product that the store offers;
        /// stays false if billing fails to initialize.
        /// </summary>
        public Boolean CoinsStoreReady { get; private set; }
        public IExchangeStoreItem DefaultSkinPack { get; private set; }
        public List<IExchangeStoreItem> Exchanges { get; private set; }
        public List<IFakePurchaseStoreItem> FakePurchases { get; private set; }

        /// <summary>
        /// Reset to false by Purchase and set to true only when the server confirms a receipt, so
        /// it reflects the latest server result, not the store dialog.
        /// </summary>
        public Boolean LastPurchaseSucceeded { get; private set; }
        public List<IPurchaseStoreItem> Purchases { get; private set; }

        /// <summary>
        /// Returns false while Exchanges is still null, so nothing is cached before
        /// InitializeExchanges. On the first read after that, it checks for any RemoveAds exchange
        /// and stores the answer. For example, a protocol list holding one REMOVE_ADS exchange
        /// caches true.
        /// </summary>
        public Boolean RemoveAdsExchangeAvailable
        {
            get
            {
                if (Exchanges == null)
                {
                    return false;
                }

                return (_removeAdsExchangeAvailable ?? (_removeAdsExchangeAvailable = Exchanges
                    .Any(i => i.Type == ClientExchangeType.RemoveAds))).Value;
            }
        }

        public Boolean RemoveAdsPurchased
        {
            get { return _removeAdsPurchased; }
            // Setting true turns ads off at once through the ads manager; setting false only
            // changes the flag, and this class only ever assigns true.
            private set
            {
                if (value)
                {
                    Ads.AdsManager.DisableAds();
                }

                _removeAdsPurchased = value;
            }
        }

        /// <summary>
        /// Copied from protocol settings in OnInitialized, so it reads false until billing has
        /// initialized.
        /// </summary>
        public Boolean RemoveAdsWithAnyPurchase { get; private set; }
        public List<IRewardStoreItem> Rewards { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Only sends the request; the outcome comes back through the exchange succeeded or failed
        /// handlers, which raise ExchangeSuccess or ExchangeFailed.
        /// </summary>
        public void Exchange(Int32 exchangeId, Int32 amount = 1)
        {
            _processActionService.ExchangeAction(exchangeId, amount);
        }

        /// <summary>
        /// Rebuilds the whole exchange list and creates new item objects each time, so references
        /// held from an earlier call go stale. The account subscription is added only on the first
        /// call, while DefaultSkinPack is still null, so localization-driven rebuilds do not add
        /// duplicate handlers. Ids -1 and -2 belong to the built-in default pack and rent-chunk
        /// entries, and skins from the enum use their enum value as id.
        /// </summary>
        public void InitializeExchanges()
        {
            if (DefaultSkinPack == null)
            {
                _account.Updated += AccountOnUpdated;
            }

            DefaultSkinPack = new DefaultExchangeStoreItem(-1,
                "Default",
                LangResources.Skins.Default,
                0,
                ClientExchangeType.SkinPack);

            Exchanges = new List<IExchangeStoreItem>
            {
                DefaultSkinPack,
                new DefaultExchangeStoreItem(-2,
                    ClientExchangeType.RentChunk.ToString(),
                    LangResources.ChunkRent.RentChunk,
                    0,
                    ClientExchangeType.RentChunk)
            };

            // Adds one entry per value of the Skin enum, using the enum's integer value as the
            // exchange id and its name as key.
            foreach (Planet.Enums.Skin skin in Enum.GetValues(typeof (Planet.Enums.Skin)))
            {
                Exchanges.Add(new DefaultExchangeStoreItem((Int32) skin,
                    skin.ToString(),
                    LangResources.Get(skin.ToString(), "Skins"),
                    -1,
                    ClientExchangeType.Skin));
            }

            foreach (pExchange pExchange in _protocolSettings.Exchanges)
            {
                // Copied into a per-iteration local so the lambdas below capture this exchange,
                // not a foreach variable shared across iterations under older C# rules.
                pExchange cExchange = pExchange;
                ExchangeStoreItem exchange = null;

                switch (cExchange.type)
                {
                    case ExchangeType.REMOVE_ADS:
                    {
                        String description = LangResources.Store.RemoveAds;
                        // Owning the remove-ads exchange also switches ads off right away, through
                        // the RemoveAdsPurchased setter.
                        Boolean purchased = _account.ExchangedItems.Any(p => p.exchange_id == cExchange.id);
                        if (purchased)
                            RemoveAdsPurchased = true;

                        exchange = new ExchangeStoreItem(cExchange, description, purchased);
                        break;
                    }
                    case ExchangeType.SKIN_PACK:
                    {
                        String description = LangResources.Get(cExchange.key, "Skins");
                        Boolean purchased = _account.ExchangedItems.Any(p => p.exchange_id == cExchange.id);
                        // A pack counts as owned if it was bought itself or if every skin whose
                        // parent_id is the pack id is owned. For example, pack 10 with skins 11
                        // and 12 is owned when the account has 11 and 12, but not with only 11. A
                        // pack with no child skins keeps purchased true.
                        if (!purchased)
                        {
                            IEnumerable<pExchange> pSkins = _protocolSettings.Exchanges.Where(t => t.parent_id == cExchange.id);
                            purchased = true;

                            foreach (pExchange pSkin in pSkins)
                            {
                                pExchange cSkin = pSkin;

                                if (_account.ExchangedItems.Any(p => p.exchange_id == cSkin.id))
                                {
                                    continue;
                                }

                                purchased = false;
                                break;
                            }
                        }

                        exchange = new ExchangeStoreItem(cExchange, description, purchased);
                        break;
                    }
                    case ExchangeType.SKIN:
                    {
                        String description = LangResources.Get(cExchange.key, "Skins");
                        // A single skin is owned if the account has the skin itself or its parent
                        // pack.
                        Boolean purchased = _account.ExchangedItems.Any(p => p.exchange_id == cExchange.id || p.exchange_id == cExchange.parent_id);
                        exchange = new ExchangeStoreItem(cExchange, description, purchased);
                        break;
                    }

                    case ExchangeType.ITEM:
                    {
                        String description = LangResources.Get(cExchange.key, "Items");

                        // Items carry no purchased flag; they are bought in amounts via Exchange.
                        exchange = new QuantitativeExchangeStoreItem(cExchange, description);
                        break;
                    }
                    // Unknown protocol types are logged and left out of Exchanges.
                    default:
                        SLogger.LogError(SLogger.LogComponents.Store, new String[] {String.Format("There is unknown ClientExchangeType: {0}", cExchange.type)});
                        break;
                }

                if (exchange != null)
                {
                    Exchanges.Add(exchange);
                }
            }

            // The skin service receives the complete list, including the built-in default entries
            // and the enum skins.
            _skinService.Initialize(Exchanges);

            PopulateRewards();

            // The free-coins entry is offered only while at least one rewarded activity exists
            // after PopulateRewards.
            FakePurchases.Clear();
            if (Rewards.Count > 0)
            {
                FakePurchases.Add(new FakePurchaseStoreItem(FakePurchaseType.FreeCoins, LangResources.Store.FreeCoins));
            }

        }

        /// <summary>
        /// Public entry for resending every stored receipt to the server, for example after a
        /// restart left receipts unconfirmed.
        /// </summary>
        public void InitiateProcessDeferredPurchases()
        {
            ProcessDeferredPurchases();
        }

        /// <summary>
        /// If billing is not initialized, this logs and returns without raising any event, so
        /// callers waiting on a purchase event get nothing. Otherwise Unity Purchasing answers
        /// later through ProcessPurchase or OnPurchaseFailed.
        /// </summary>
        public void Purchase(String id)
        {
            LastPurchaseSucceeded = false;

            if (_storeController == null)
            {
                SLogger.LogError(SLogger.LogComponents.Store, new String[] {"Biller isn't initialized"});

                return;
            }

            _storeController.InitiatePurchase(id);
        }

        public void Reward(IRewardStoreItem type)
        {
            _rewardService.PerformAction(type);
        }

        #endregion

        #endregion
        /// <summary>
        /// Subscribed only by InitializeExchanges, so Exchanges is set when this runs. Each
        /// exchange is owned if the account holds its id or its parent id, so skins follow their
        /// pack. Unlike InitializeExchanges, a pack is not marked owned here just because all its
        /// skins are, and flags can go back to false, though RemoveAdsPurchased is never cleared.
        /// </summary>
        private void AccountOnUpdated()
        {
            PopulateRewards();

            foreach (IExchangeStoreItem exchangeStoreItem in Exchanges)
            {
                Boolean purchased = _account.ExchangedItems.Any(i => exchangeStoreItem.Id == i.exchange_id || exchangeStoreItem.ParentId == i.exchange_id);
                exchangeStoreItem.Purchased = purchased;

                if (purchased && exchangeStoreItem.Type == ClientExchangeType.RemoveAds)
                {
                    RemoveAdsPurchased = true;
                }
            }
        }

        /// <summary>
        /// Stops retry ticks so no resend fires while the application shuts down.
        /// </summary>
        private void EventServiceOnApplicationQuit()
        {
            if (_timer != null)
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// Rebuilding gives descriptions in the new language and recomputes purchased flags from
        /// the account.
        /// </summary>
        private void LocalizationServiceOnLocalizationChanged()
        {
            InitializeExchanges();
        }

        /// <summary>
        /// Only failures of reward task actions are handled here; a duplicate rewarding error maps
        /// to Duplicate and every other error to InternalError.
        /// </summary>
        private void ProcessEventServiceOnActionFailed(ActionError actionError, pMessage.Type type)
        {
            if (type != pMessage.Type.REWARD_TASK_ACTION)
            {
                return;
            }

            OnRewardFailed(actionError == ActionError.DUPLICATE_TASK_REWARDING
                ? RewardService.FailReason.Duplicate
                : RewardService.FailReason.InternalError);
        }

        private void ProcessEventServiceOnExchangeFailedEvent(ActionError actionError, Int32 exchangeId,
            Int32 availableInventorySpace)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("OnExchangeFailedEvent [error:{0} exchangeId:{1}]", actionError, exchangeId)});

            // First throws InvalidOperationException if the failed id is not in Exchanges, and a
            // NullReferenceException occurs if Exchanges was never initialized.
            OnExchangeFailed(Exchanges.First(p => p.Id == exchangeId), actionError, availableInventorySpace);
        }


        private void ProcessEventServiceOnExchangeSucceededEvent(Int32 exchangeId)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("OnExchangeSucceededEvent [exchangeId:{0}]", exchangeId)});

            // The item is marked and related pack or skin flags are updated before ExchangeSuccess
            // is raised, so listeners see consistent flags.
            IExchangeStoreItem item = Exchanges.First(p => p.Id == exchangeId);
            item.Purchased = true;
            UpdateExchanges(item);
            OnExchangeSuccess(item);

             AnalyticsWrapper.LogEventWithParameters("ExchangeSucceeded", new Dictionary<string, string> {
                {"ExchangeType", item.Type.ToString()},
                {"ExchangeKey", item.Key},
            });
        }

        /// <summary>
        /// Stores the new product list and starts Unity Purchasing again with it, which leads to
        /// another OnInitialized call.
        /// </summary>
        private void ProcessEventServiceOnProductsUpdated(List<pProduct> pProducts)
        {
            _protocolSettings.UpdateProducts(pProducts);
            InitializeBiller();
        }

        private void ProcessEventServiceOnPurchaseFailed(ActionError actionError, String receipt, Boolean shouldRetry)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("OnPurchaseFailed [error:{0} receiptId:{1} shouldRetry:{2}]", actionError, receipt, shouldRetry)});

            // The receipt must be a key in DeferredPurchases, or the indexer throws
            // KeyNotFoundException; the stored SKU then locates the purchase item.
            String sku = _optionsService.Options.DeferredPurchases[receipt];
            IPurchaseStoreItem purchaseStoreItem = Purchases.First(p => p.Sku == sku);

            // A retryable failure keeps the receipt stored and starts one timer on the settings
            // interval; later retryable failures reuse the running timer. A final failure deletes
            // the receipt and persists the shortened map, so it is never resent.
            if (shouldRetry)
            {
                if (_timer == null)
                {
                    _timer = new Timer(_protocolSettings.PurchaseValidationRetryInterval);
                    _timer.Elapsed += TimerOnElapsed;
                    _timer.Start();
                }
            }
            else
            {
                _optionsService.Options.DeferredPurchases.Remove(receipt);
                _optionsService.SetDeferredPurchases(_optionsService.Options.DeferredPurchases);
            }

            OnServerPurchaseFailed(purchaseStoreItem, actionError, shouldRetry);
        }

        private void ProcessEventServiceOnPurchaseSucceeded(String receipt, List<Int32> productIds)
        {
            LastPurchaseSucceeded = true;

            // The server confirmed the receipt without any product ids, so a single
            // PurchaseSuccess with null is raised.
            if (productIds.Count == 0)
            {
                SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("OnPurchaseSucceeded !(productIds.Count == 0)! [receiptId:{0}]", receipt)});

                OnPurchaseSuccess(null);
            }
            else
            {
                foreach (Int32 productId in productIds)
                {
                    SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("OnPurchaseSucceeded [receiptId:{0} productId:{1}]", receipt, productId)});

                    // FirstOrDefault allows ids unknown to Purchases; PurchaseSuccess is still
                    // raised with null before the warning below.
                    IPurchaseStoreItem purchaseStoreItem = Purchases.FirstOrDefault(p => p.Id == productId);

                    OnPurchaseSuccess(purchaseStoreItem);

                    // Only receipts resent by ProcessDeferredPurchases show the deferred-processed
                    // message. The stored SKU is read here, before the receipt is removed from the
                    // map after the loop. Once no resent receipts are pending, the timer is
                    // stopped and dropped.
                    if (_processingDeferredPurchases.Contains(receipt))
                    {
                        String sku = _optionsService.Options.DeferredPurchases[receipt];
                        _processingDeferredPurchases.Remove(receipt);
                        _windowsService.MessageWindowController.ShowDeferredPurchaseProcessed(Purchases
                            .First(p => p.Sku == sku)
                            .Name);

                        if (_processingDeferredPurchases.Count == 0)
                        {
                            if (_timer != null)
                            {
                                _timer.Stop();
                            }
                            _timer = null;
                        }
                    }

                    if (purchaseStoreItem == null)
                    {
                        SLogger.LogWarning(SLogger.LogComponents.Store, new String[] {String.Format("There is no purchase with such id: {0}", productId)});
                    }
                    else
                    {
                        // A SKU stored as an iOS deferred purchase is cleared and persisted, and
                        // the user is told the deferred purchase completed.
                        if (_optionsService.Options.IOSDeferredPurchases.Contains(purchaseStoreItem.Sku))
                        {
                            _optionsService.Options.IOSDeferredPurchases.Remove(purchaseStoreItem.Sku);
                            _optionsService.SetIOSDeferredPurchases(_optionsService.Options.IOSDeferredPurchases);
                            _windowsService.MessageWindowController.ShowIOSDeferredPurchaseSucceeded(purchaseStoreItem
                                .Name);
                        }

                        AnalyticsWrapper.LogEventWithParameters("ExchangeSucceeded", new Dictionary<string, string> {
                        {"ExchangeType", "Coins"},
                        {"ExchangeKey", String.Format("{0} coins", purchaseStoreItem.RevenueAmount)},
                    });
                    }
                }
            }

            // Removal happens after the loop so lookups inside it still find the receipt;
            // Dictionary.Remove on a missing key just returns false.
            _optionsService.Options.DeferredPurchases.Remove(receipt);
            _optionsService.SetDeferredPurchases(_optionsService.Options.DeferredPurchases);
        }

        private void ProcessEventServiceOnRewardActivitySucceeded(Int64 rewardCoins)
        {
            OnRewardSuccess(rewardCoins);
        }

        /// <summary>
        /// Runs once: it unsubscribes itself, then retries InitializePurchases now that settings
        /// are loaded.
        /// </summary>
        private void ProtocolSettingsOnInitialized()
        {
            _protocolSettings.Initialized -= ProtocolSettingsOnInitialized;
            SLogger.LogWarning("Protocol settings are initialized. Initializing purchases.");
            InitializePurchases();
        }

        private void RewardServiceOnActionFailed(RewardService.FailReason failReason)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("StoreServiceOnRewardFailed [reason: {0}]", failReason)});
            OnRewardFailed(failReason);
        }

        /// <summary>
        /// A successful ad or task activity is reported to the server. The reward enum is cast back
        /// to the protocol task type, the reverse of the cast in PopulateRewards, so both enums
        /// must keep matching numeric values; coins arrive later through RewardActivitySucceeded.
        /// </summary>
        private void RewardServiceOnActionSucceeded(RewardStoreItemType type)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("StoreServiceOnRewardSuccess [type: {0}]", type)});
            if (type == RewardStoreItemType.None)
            {
                SLogger.LogError("Something went wrong. rewardStoreItemType can't be RewardStoreItemType.None!");
            }
            else
            {
                _processActionService.RewardedActivityAction((pPayableTaskType) type);
            }
        }

        /// <summary>
        /// Each tick resends all stored receipts; when none remain, ProcessDeferredPurchases stops
        /// and discards this timer.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            ProcessDeferredPurchases();
        }

        #region Initializing

        /// <summary>
        /// There are three cases. If protocol purchases exist, billing starts. If settings are
        /// initialized but have no purchases, nothing starts and Ready is never raised. If settings
        /// are not yet initialized, it waits for their Initialized event.
        /// </summary>
        private void InitializePurchases()
        {
            if (_protocolSettings.Purchases == null)
            {
                if (_protocolSettings.IsInitialized)
                {
                    return;
                }

                SLogger.LogWarning("ProtocolSettings.Purchases is null! Waiting for protocol settings to be initialized.");
                _protocolSettings.Initialized += ProtocolSettingsOnInitialized;
                return;
            }

            InitializeBiller();
        }

        /// <summary>
        /// Every server product is registered as consumable, with its SKU as the product id. The
        /// fake-store UI mode only affects Unity's fake store used in the editor. The validator is
        /// rebuilt on every call, including after ProductsUpdated.
        /// </summary>
        private void InitializeBiller()
        {
            StandardPurchasingModule builder = StandardPurchasingModule.Instance();
            builder.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
            ConfigurationBuilder configurationBuilder = ConfigurationBuilder.Instance(builder);

            foreach (pProduct pProduct in _protocolSettings.Purchases)
            {
                configurationBuilder.AddProduct(pProduct.sku, ProductType.Consumable);
            }

            _validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), UnityEngine.Application.bundleIdentifier);
            UnityPurchasing.Initialize(this, configurationBuilder);
        }

        #endregion

        /// <summary>
        /// Each stored receipt is resent and recorded as in progress, so the success handler can
        /// show the deferred message. A blank receipt is still sent and is also reported with its
        /// SKU. With nothing stored, the timer is stopped, unhooked and dropped.
        /// </summary>
        private void ProcessDeferredPurchases()
        {
            if (_optionsService.Options.DeferredPurchases.Count > 0)
            {
                foreach (var deferredPurchase in _optionsService.Options.DeferredPurchases)
                {
                    _processingDeferredPurchases.Add(deferredPurchase.Key);
                    _processActionService.PurchaseAction(deferredPurchase.Key);
                    if (deferredPurchase.Key.Trim() == string.Empty)
                    {
                        ProblemReportSender.SendReportAProblem("Empty receipt for purchase: " + deferredPurchase.Value);
                    }
                }
            }
            else if (_timer != null)
            {
                _timer.Stop();
                _timer.Elapsed -= TimerOnElapsed;
                _timer = null;
            }
        }

        /// <summary>
        /// Called after the server confirms an exchange, and the caller has already set
        /// storeItem.Purchased to true. For a pack, every skin whose ParentId is the pack id
        /// becomes owned. For a skin, the parent pack becomes owned once all siblings sharing its
        /// ParentId are owned. For example, buying skin 12 when 11 is owned marks pack 10.
        /// </summary>
        private void UpdateExchanges(IExchangeStoreItem storeItem)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("{0} purchased", storeItem.Name)});

            switch (storeItem.Type)
            {
                case ClientExchangeType.SkinPack:
                {
                    foreach (IExchangeStoreItem skinStoreItem in Exchanges.Where(e => e.ParentId == storeItem.Id))
                    {
                        skinStoreItem.Purchased = true;
                        SLogger.Log(SLogger.LogComponents.Store, new String[] {String.Format("{0} also purchased", skinStoreItem.Name)});
                    }
                    break;
                }

                case ClientExchangeType.Skin:
                {
                    // The sibling set includes storeItem itself, which is already marked, so the
                    // last missing skin completes the pack.
                    Boolean isPurchased = Exchanges.Where(t => t.ParentId == storeItem.ParentId)
                        .All(p => p.Purchased);

                    if (isPurchased)
                    {
                        SLogger.Log(SLogger.LogComponents.Store, new String[] {"Bingo! Full skin pack!"});
                        Exchanges.First(e => e.Id == storeItem.ParentId).Purchased = true;
                    }
                    break;
                }
                case ClientExchangeType.RemoveAds:
                {
                    // Ads are switched off through the RemoveAdsPurchased setter.
                    if (storeItem.Purchased)
                        RemoveAdsPurchased = true;

                    break;
                }
            }
        }

        /// <summary>
        /// Moderator and underground builds return before Clear, leaving Rewards as it was and only
        /// logging if the account has activities. Otherwise Rewards is rebuilt from the account on
        /// each call, and a null activity list leaves it empty.
        /// </summary>
        private void PopulateRewards()
        {
            if (Constants.IsModeratorClientBuild || Constants.IsUndergroundBuild)
            {
                if (_account.RewardedActivities.Count > 0)
                {
                    SLogger.LogError("There must be no rewarded activities in account for underground build. Tell about it server guys. They should read some logs :)");
                }

                return;
            }

            Rewards.Clear();
            if (_account.RewardedActivities != null)
            {
                foreach (pPayableTask pPayableTask in _account.RewardedActivities)
                {
                    // The protocol task type is cast straight to the reward enum; the three
                    // unknown values are logged and skipped, so they never become store items.
                    RewardStoreItemType type = (RewardStoreItemType) pPayableTask.type;

                    if (type == RewardStoreItemType.UnknownPayableTask1 ||
                        type == RewardStoreItemType.UnknownPayableTask2 ||
                        type == RewardStoreItemType.UnknownPayableTask3)
                    {
                        SLogger.LogError("UnknownPayableTask in StoreService");
                        continue;
                    }

                    Rewards.Add(new RewardStoreItem(pPayableTask,
                        LangResources.GetResourceByRewardStoreItemType(type),
                        pPayableTask.reward_coins));
                }
            }
        }

        #region Yeah.... Events, woohoo!

        /// <summary>
        /// Each raiser copies the event to a local first, so a handler removed between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnBillerReady()
        {
            Action handler = Ready;
            if (handler != null) handler();
        }

        protected virtual void OnExchangeSuccess(IExchangeStoreItem item)
        {
            Action<IExchangeStoreItem> handler = ExchangeSuccess;
            if (handler != null) handler(item);
        }

        protected virtual void OnExchangeFailed(IExchangeStoreItem item, ActionError error, Int32 availableInventorySpace)
        {
            Action<IExchangeStoreItem, ActionError, int> handler = ExchangeFailed;
            if (handler != null) handler(item, error, availableInventorySpace);
        }

        protected virtual void OnPurchaseSuccess(IPurchaseStoreItem item)
        {
            Action<IPurchaseStoreItem> handler = PurchaseSuccess;
            if (handler != null) handler(item);
        }

        protected virtual void OnPurchaseCanceled(IPurchaseStoreItem item)
        {
            Action<IPurchaseStoreItem> handler = PurchaseCanceled;
            if (handler != null) handler(item);
        }

        protected virtual void OnRewardFailed(RewardService.FailReason failReason)
        {
            Action<RewardService.FailReason> handler = RewardFailed;
            if (handler != null) handler(failReason);
        }

        protected virtual void OnRewardSuccess(Int64 rewardCoins)
        {
            Action<Int64> handler = RewardSuccess;
            if (handler != null) handler(rewardCoins);
        }

        protected virtual void OnServerPurchaseFailed(IPurchaseStoreItem item, ActionError actionError, bool shouldRetry)
        {
            Action<IPurchaseStoreItem, ActionError, Boolean> handler = ServerPurchaseFailed;
            if (handler != null) handler(item, actionError, shouldRetry);
        }

        protected virtual void OnStorePurchaseFailed(IPurchaseStoreItem obj)
        {
            Action<IPurchaseStoreItem> handler = StorePurchaseFailed;
            if (handler != null) handler(obj);
        }

        protected virtual void OnTransactionRestored()
        {
            Action handler = TransactionRestored;
            if (handler != null) handler();
        }

        #endregion

        #region IStoreListener Impl
        /// <summary>
        /// Only logs; _storeController stays null and Ready is never raised, so later Purchase
        /// calls log an error and return.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason errors)
        {
            SLogger.Log(SLogger.LogComponents.Store, new String[] {"Billing failed to initialize!"});
            switch (errors)
            {
                case InitializationFailureReason.AppNotKnown:
                    SLogger.LogError(SLogger.LogComponents.Store, new String[] {"Is your App correctly uploaded on the relevant publisher console?"});
                    break;
                case InitializationFailureReason.PurchasingUnavailable:
                    //-- Ask the user if billing is disabled in device settings
                    SLogger.Log(SLogger.LogComponents.Store, new String[] {"Billing disabled!"});
                    break;
                case InitializationFailureReason.NoProductsAvailable:
                    //-- Developer configuration error; check product metadata
                    SLogger.Log(SLogger.LogComponents.Store, new String[] {"No products available for purchase!"});
                    break;
            }
        }

        /// <summary>
        /// Called by Unity Purchasing for each completed store transaction, including pending ones
        /// it delivers again after a restart.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            String receipt = e.purchasedProduct.receipt;
            String id = e.purchasedProduct.definition.id;

            // Local receipt validation runs only on Android, iPhone and macOS players; other
            // platforms skip it.
            switch (UnityEngine.Application.platform)
            {
                case RuntimePlatform.Android:
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.OSXPlayer:
                    try
                    {
                        _validator.Validate(receipt);
                    }
                    catch (IAPSecurityException)
                    {
                        SLogger.LogError(SLogger.LogComponents.Store, new String[] {"Invalid receipt, not unlocking content"});
                        // Pending leaves the transaction unfinished with Unity Purchasing and
                        // sends nothing to the server.
                        return PurchaseProcessingResult.Pending;
                    }
                    break;
            }

            String logString = String.Format("Id: {0} Receipt: {1}", id, receipt);

            SLogger.Log(SLogger.LogComponents.Store, new String[] {logString});
            SLogger.LogToReport(SLogger.LogComponents.Store, new String[] {logString});

            String purchaseReceipt;
            // Editor builds have no real store receipt, so a fixed test receipt string is sent
            // instead.
            if (UnityEngine.Application.platform == RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == RuntimePlatform.OSXEditor)
            {
                purchaseReceipt = "{\"json\":\"{\\\"orderId\\\":\\\"GPA.0000-0000-0000-00000\\\",\\\"packageName\\\":\\\"com.example.game\\\",\\\"productId\\\":\\\"com_example_game_0_99_coins\\\",\\\"purchaseTime\\\":1451378850504,\\\"purchaseState\\\":0,\\\"purchaseToken\\\":\\\"PURCHASE_TOKEN_PLACEHOLDER\\\"}\",\"signature\":\"SIGNATURE_PLACEHOLDER\"}";
                SLogger.Log(SLogger.LogComponents.Store, new String[] {"UnityEditor test purchase! ActionFactory.CreatePurchaseAction id: testcoins"});
            }
            else
            {
                // On devices the receipt is Unity's JSON wrapper, and only its Payload field goes
                // to the server. A missing or unparseable wrapper returns Complete, which finishes
                // the transaction without any server call.
                var payload = Json.Deserialize(receipt) as Dictionary<string, object>;
                if (payload == null || !payload.ContainsKey("Payload"))
                {
                    SLogger.LogError(SLogger.LogComponents.Store, new String[] { String.Format("Receipt is null or invalid: {0}", receipt) });
                    return PurchaseProcessingResult.Complete;
                }

                purchaseReceipt = payload["Payload"].ToString();
            }

            // The receipt is saved before it is sent, so it survives a crash or restart and can be
            // resent. The key check avoids Add throwing ArgumentException when the same receipt is
            // delivered again.
            if (!_optionsService.Options.DeferredPurchases.ContainsKey(purchaseReceipt))
            {
                _optionsService.Options.DeferredPurchases.Add(purchaseReceipt, id);
                _optionsService.SetDeferredPurchases(_optionsService.Options.DeferredPurchases);
            }

            _processActionService.PurchaseAction(purchaseReceipt);

            // Pending is also returned after sending, so the transaction stays open while the
            // server decides.
            return PurchaseProcessingResult.Pending;
        }

        public void OnPurchaseFailed(Product item, PurchaseFailureReason reason)
        {
            String id = item.definition.id;

            // Hard failures raise StorePurchaseFailed, clear any iOS deferred marker for the SKU
            // and show its message. A pending existing purchase is only logged, with no event.
            // Duplicate transactions and every remaining reason, such as user cancellation, raise
            // PurchaseCanceled. In both event paths First throws if the id is not in Purchases.
            switch (reason)
            {
                case PurchaseFailureReason.PurchasingUnavailable:
                case PurchaseFailureReason.ProductUnavailable:
                case PurchaseFailureReason.SignatureInvalid:
                case PurchaseFailureReason.PaymentDeclined:
                    SLogger.Log(SLogger.LogComponents.Store, new String[]
                    {
                        String.Format("OnPurchaseFailed [item: {0}; reason: {1}]", id, reason)
                    });

                    IPurchaseStoreItem purchaseItem = Purchases.First(p => p.Sku == id);

                    if (_optionsService.Options.IOSDeferredPurchases.Contains(id))
                    {
                        _optionsService.Options.IOSDeferredPurchases.Remove(purchaseItem.Sku);
                        _optionsService.SetIOSDeferredPurchases(_optionsService.Options.IOSDeferredPurchases);
                        _windowsService.MessageWindowController.ShowIOSDeferredPurchaseFailed(purchaseItem.Name);
                    }

                    OnStorePurchaseFailed(purchaseItem);

                    break;

                case PurchaseFailureReason.ExistingPurchasePending:
                    //-- Shouldn't happen.We do not call Pay twice
                    //-- Just log it and don't handle this case
                    SLogger.LogError(SLogger.LogComponents.Store, new String[] {"This shouldn't happen. UI-ka must be locked down during purchase"});
                    break;

                case PurchaseFailureReason.DuplicateTransaction:
                default:
                    SLogger.Log(SLogger.LogComponents.Store, new String[] {"OnPurchaseCancelled " + id});

                    OnPurchaseCanceled(Purchases.First(p => p.Sku == id));

                    break;
            }
        }


        /// <summary>
        /// Called by Unity Purchasing once products are fetched; keeps the controller so Purchase
        /// can start transactions.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            _storeController = controller;

            SLogger.Log(SLogger.LogComponents.Store, new String[] {"UnityPurchasing.OnInitialized. Available items:"});

            foreach (Product item in controller.products.all)
            {
                if (item.availableToPurchase)
                {
                    SLogger.Log(SLogger.LogComponents.Store, new String[]
                    {
                        String.Join(" - ", new[]
                        {
                            item.metadata.localizedTitle,
                            item.metadata.localizedDescription,
                            item.metadata.isoCurrencyCode,
                            item.metadata.localizedPrice.ToString(),
                            item.metadata.localizedPriceString,
                            item.transactionID,
                            item.receipt
                        })
                    });
                }
            }

            // Products are keyed by store-specific id, which equals the SKU because
            // InitializeBiller registers each product under its SKU alone; ToDictionary throws on
            // duplicate keys.
            Dictionary<string, Product> products = _storeController.products.all.ToDictionary(x => x.definition.storeSpecificId, x => x);

            foreach (pProduct pProduct in _protocolSettings.Purchases)
            {
                if (products.ContainsKey(pProduct.sku))
                {
                    Product cProduct = products[pProduct.sku];

                    // A product is offered only when the store marks it purchasable, its localized
                    // title does not start with "#", and the server flags it visible. Server SKUs
                    // absent from the store are skipped silently.
                    Boolean available = cProduct.availableToPurchase && !cProduct.metadata.localizedTitle.StartsWith("#");

                    if (pProduct.is_visible && available)
                    {
                        Purchases.Add(new PurchaseStoreItem(pProduct, cProduct));
                    }
                }
            }

            if (Purchases.Count == 0)
            {
                CoinsStoreReady = false;
                SLogger.LogError(SLogger.LogComponents.Store, new String[] {"There is no available purchases!"});
            }
            else
            {
                CoinsStoreReady = true;
            }

            // The cheapest purchase sets the base coins-per-price rate for bonus display. For
            // example, 100 coins at price 1 gives a step of 100, and each item computes its bonus
            // against that step. With no purchases, bonuses are left unset.
            IPurchaseStoreItem minPurchase = Purchases.OrderBy(p => p.Price).FirstOrDefault();

            if (minPurchase != null)
            {
                Single minBonusStep = minPurchase.RevenueAmount / minPurchase.Price;

                foreach (IPurchaseStoreItem purchaseStoreItem in Purchases)
                {
                    purchaseStoreItem.SetBonusAmount(minBonusStep);
                }
            }

            // Ready is raised last, so listeners already see CoinsStoreReady, Purchases and
            // RemoveAdsWithAnyPurchase filled in.
            RemoveAdsWithAnyPurchase = _protocolSettings.RemoveAdsWithAnyPurchase;
            OnBillerReady();
        }

        #endregion
    }
}
