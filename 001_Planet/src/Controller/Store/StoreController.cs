/*
 * Drives the in-game store screen, which has three lists: coin exchanges, real-money coin
 * purchases and free-coin rewards. The Show overloads and user clicks pick a list or an item. The
 * store service answers asynchronously through events such as ExchangeSuccess, PurchaseFailed and
 * RewardSuccess, and the handlers close the spinner, show messages and rebuild the current list.
 * Several fields are shared between these handlers and OnEscapePressed to remember the pending
 * exchange or purchase. They also record whether a coin purchase should lead back to an exchange,
 * the skin list or out of the store. Reset clears this state on Close and Release, and Release
 * also unsubscribes every handler the constructor added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Planet.Controller.Audio;
using Planet.Controller.Network;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Store;
using Planet.View.Store.RewardItem;
using Planet.View.Store.StoreItem;
using Planet.Service.ModalWindowsService;
using protocol;
using Planet.Controller.Shared.AdsTools;
using Planet.Service.Rewards;
using Planet.Tools;
using Planet.Tools.Extensions;
using UnityEngine;
using Uniject.Interface;

// ReSharper disable once CheckNamespace

namespace Planet.Controller.Store
{
  internal class StoreController : InteractableViewController, IStoreController
  {
    #region Fields
    private readonly IAccount _account;
    private readonly IAudioController _audioController;
    private readonly IBuyQuantitativeStoreItemWindowController _buyQuantitativeStoreItemWindowController;
    private readonly IBuyStoreItemWindowController _buyStoreItemWindowController;
    private readonly IConnectionService _connectionService;
    private readonly IPoolableFactory<IRewardStoreItemView> _rewardStoreItemFactory;
    private readonly ISkinListController _skinListController;
    private readonly ISkinService _skinService;
    private readonly ISpinnerController _spinnerController;
    private readonly IPoolableFactory<IStoreItemView> _storeItemFactory;
    private readonly IStoreService _storeService;
    private readonly IStoreView _view;
    private readonly IWindowsService _windowsService;

    /// <summary>
    /// Value passed to the Closed subscriber. ShowView sets it to Close and GoToRentChunk sets it
    /// to ShowRentChunk before raising OnClosed.
    /// </summary>
    private StoreControllerActionType _action;
    /// <summary>
    /// Set when a coin pack was chosen to cover a missing amount, so a successful purchase runs
    /// OnEscapePressed. That path reopens the pending exchange.
    /// </summary>
    private bool _backToExchange;
    private Action<StoreControllerActionType> _closed;
    private bool _coinsStoreWasShownFromSkinList;
    private StoreType _currentStoreType = StoreType.None;
    private IExchangeStoreItem _currentExchangeStoreItem;
    private IPurchaseStoreItem _currentPurchaseStoreItem;
    /// <summary>
    /// int.MinValue is a sentinel meaning no balance has been shown yet, so the first UpdateView
    /// after a reset sets the value without animating or playing sound.
    /// </summary>
    private long _previousCoinsValue = int.MinValue;
    /// <summary>
    /// When true, the next escape from the purchase list closes the store instead of going back to
    /// the exchange list. A successful exchange also closes the store while this is true.
    /// </summary>
    private bool _quitFromStore;
    /// <summary>
    /// Skin pack to reopen in the skin list after the user went from that list to buy coins;
    /// ShowSkinList consumes and clears it.
    /// </summary>
    private IExchangeStoreItem _skinListExchangeStoreItem;
    private bool _skinListIsShowing;
    private int _teleportScrollCount;
    #endregion

    #region Constructors
    public StoreController(IStoreView view, IViewStack viewStack, IStoreService storeService, IAccount account,
      IPoolableFactory<IStoreItemView> storeItemFactory, ISpinnerController spinnerController,
      IBuyStoreItemWindowController buyStoreItemWindowController, IWindowsService windowsService,
      ISkinListController skinListController, ISkinService skinService,
      IBuyQuantitativeStoreItemWindowController buyQuantitativeStoreItemWindowController,
      IConnectionService connectionService, IAudioController audioController, IAdsToolsController adsToolsController,
      IPoolableFactory<IRewardStoreItemView> rewardStoreItemFactory) : base(viewStack, adsToolsController, view)
    {
      // Both flags start false, so SetExchangeStoreItems skips Item and RentChunk exchanges unless
      // they are set to true later.
      ShowTeleportScroll = false;
      ShowRentChunkButton = false;
      _view = view;
      _storeService = storeService;
      _account = account;
      _storeItemFactory = storeItemFactory;
      _spinnerController = spinnerController;
      _buyStoreItemWindowController = buyStoreItemWindowController;
      _windowsService = windowsService;
      _skinListController = skinListController;
      _skinService = skinService;
      _buyQuantitativeStoreItemWindowController = buyQuantitativeStoreItemWindowController;
      _connectionService = connectionService;
      _audioController = audioController;
      _rewardStoreItemFactory = rewardStoreItemFactory;

      _storeService.ExchangeFailed += StoreServiceOnExchangeFailed;
      _storeService.ExchangeSuccess += StoreServiceOnExchangeSuccess;
      _storeService.PurchaseCanceled += StoreServiceOnPurchaseCanceled;
      _storeService.ServerPurchaseFailed += StoreServiceOnServerPurchaseFailed;
      _storeService.StorePurchaseFailed += StoreServiceOnStorePurchaseFailed;
      _storeService.PurchaseSuccess += StoreServiceOnPurchaseSuccess;
      _storeService.RewardSuccess += StoreServiceOnRewardSuccess;
      _storeService.RewardFailed += StoreServiceOnRewardFailed;
      _storeService.Ready += StoreServiceOnReady;

      _view.StoreTypeChanged += ViewOnStoreTypeChanged;

      _account.Updated += AccountOnUpdated;

      // Fills the exchange list at construction, so the view has content before the first Show.
      SetStoreItems(StoreType.Exchange);

      // Without ready coin products the view has nothing to offer under "more coins", so the
      // button is disabled up front.
      if (!_storeService.CoinsStoreReady)
      {
        _view.DisableMoreCoinsButton();
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// The store screen never shows ads.
    /// </summary>
    protected override bool ShowAds
    {
      get { return false; }
    }

    protected bool ShowRentChunkButton { get; set; }

    protected bool ShowTeleportScroll { get; set; }
    #endregion

    #region Events

    [UI]
    public event Action<StoreControllerActionType> Closed
    {
      // Adding a handler first drops any earlier one, so only the latest subscriber receives
      // Closed.
      add
    {
      _closed = null;
      _closed += value;
    }
      remove { _closed -= value; }
    }
    #endregion

    #region IInteractableViewController implementation
    public override void ShowView(bool nonStackable)
    {
      // Resets the close action on every show, so an earlier ShowRentChunk result is not reported
      // again.
      _action = StoreControllerActionType.Close;

      // Pairs with ProcessSpinnerInterrupt(true) in Reset: it is turned off while the store is
      // visible and turned back on when it closes.
      _connectionService.ProcessSpinnerInterrupt(false);

      base.ShowView(nonStackable);

      UpdateView();
    }

    public override IList<IReleasable> Release()
    {
      // Returns pooled item views and clears pending state before the service, view and account
      // subscriptions are removed.
      Reset();

      _storeService.ExchangeFailed -= StoreServiceOnExchangeFailed;
      _storeService.ExchangeSuccess -= StoreServiceOnExchangeSuccess;
      _storeService.PurchaseCanceled -= StoreServiceOnPurchaseCanceled;
      _storeService.ServerPurchaseFailed -= StoreServiceOnServerPurchaseFailed;
      _storeService.StorePurchaseFailed -= StoreServiceOnStorePurchaseFailed;
      _storeService.PurchaseSuccess -= StoreServiceOnPurchaseSuccess;
      _storeService.RewardSuccess -= StoreServiceOnRewardSuccess;
      _storeService.RewardFailed -= StoreServiceOnRewardFailed;
      _storeService.Ready -= StoreServiceOnReady;

      _view.StoreTypeChanged -= ViewOnStoreTypeChanged;

      _account.Updated -= AccountOnUpdated;

      _closed = null;

      // Both item view pools are added to the base releasables so the caller releases them with
      // the controller.
      IList<IReleasable> releasables = base.Release();
      releasables.Add(_storeItemFactory);
      releasables.Add(_rewardStoreItemFactory);

      return releasables;
    }
    #endregion

    #region IStoreController implementation
    public void Show(StoreType storeType = StoreType.Exchange, int teleportScrollCount = 0,
      bool quitFromStore = false)
    {
      // Stored before ShowView so the flags are in place before any list is built.
      _quitFromStore = quitFromStore;
      _teleportScrollCount = teleportScrollCount;
      // Cleared before ShowView so nothing acts on the previous store type while the view opens;
      // the switch below then sets the real type.
      _currentStoreType = StoreType.None;
      ShowView();

      // Subscribed on every Show and unsubscribed in Reset, which Close and Release call.
      _spinnerController.Interrupted += SpinnerControllerOnInterrupted;

      switch (storeType)
      {
        case StoreType.Exchange:
          SetStoreItems(StoreType.Exchange);
          break;
        case StoreType.Purchase:
          SetPurchaseStoreItems();
          break;
        default:
          throw new ArgumentOutOfRangeException("storeType", storeType, null);
      }
    }

    public void Show(IExchangeStoreItem exchange, int teleportScrollCount = 0)
    {
      // Shows the exchange list first so that closing the item window leaves the user in the
      // exchange list.
      Show(StoreType.Exchange, teleportScrollCount);

      Exchange(exchange);
    }

		public void Show(ClientExchangeType exchangeType, int teleportScrollCount = 0, bool quitFromStore = false)
    {
      IExchangeStoreItem exchange =
        _storeService.Exchanges.FirstOrDefault(i => i.Type == exchangeType);

	    // Remove Ads is the one type checked up front: if it is absent or already bought, the
	    // banner is hidden and the controller reports Close at once without opening the store.
	    if (exchangeType == ClientExchangeType.RemoveAds)
	    {
		    if (exchange == null || exchange.Purchased)
		    {
			    AdsToolsController.HideBanner();

			    SLogger.LogError(SLogger.LogComponents.Store,
				    "'Remove Ads' is already purchased or isn't available in exchanges collection! This shouldn't happen ©");

			    _action = StoreControllerActionType.Close;
			    OnClosed();
			    return;
		    }
	    }

      Show(StoreType.Exchange, teleportScrollCount, quitFromStore);
      // For any other type that is not found, the store still opens on the exchange list, just
      // without a preselected item.
      if (exchange != null)
      {
        Exchange(exchange);
      }
    }

    public void Show(long cost)
    {
      // Show(StoreType.Purchase) resets _quitFromStore to false, so the flag must be set after it.
      // This makes the first escape from the purchase list close the store.
      Show(StoreType.Purchase);

      // Picks the smallest coin pack that covers cost minus the current balance and starts buying
      // it.
      Purchase(cost);

      _quitFromStore = true;
    }

    public void Update(int teleportScrollCount)
    {
      // The teleport scroll count is shown on Item exchange views, so only the exchange list needs
      // rebuilding.
      _teleportScrollCount = teleportScrollCount;

      if (_currentStoreType == StoreType.Exchange)
      {
        SetExchangeStoreItems();
      }
    }
    #endregion

    #region Methods
    public override void Close(bool forcibly = false)
    {
      base.Close(forcibly);

      // Reset runs after the base close so pooled views and spinner handling are cleared once the
      // view is gone.
      Reset();
    }
    #endregion

    #region Event handlers
    private void AccountOnUpdated()
    {
      // Account changes while the store is hidden are ignored; ShowView refreshes the balance on
      // the next show.
      if (!_view.IsShown)
      {
        return;
      }

      UpdateView();

      // Rebuilds the current list so counts and purchased states follow the new account data.
      SetStoreItems(_currentStoreType);

      // If the item in the open buy window became purchased, for example by a parallel success,
      // that window is closed and the pending item dropped.
      if (_currentExchangeStoreItem != null && _currentExchangeStoreItem.Purchased)
      {
        _buyStoreItemWindowController.Close();
        _currentExchangeStoreItem = null;
      }
    }

    /// <summary>
    /// Shared by the single-item and quantitative buy windows; the single-item window calls it
    /// without an amount, so amount defaults to 1.
    /// </summary>
    private void BuyStoreItemWindowControllerOnClosed(WindowButtonType windowButtonType, int amount = 1)
    {
      _connectionService.UserActivity();

      switch (windowButtonType)
      {
        case WindowButtonType.Positive:
          // Checked on the client before the request; the server may still answer with
          // INSUFFICIENT_FUNDS, which leads to the same dialog.
          if (_account.Coins >= _currentExchangeStoreItem.Cost*amount)
          {
            _spinnerController.Show(WaitingType.None, 3L);
            _storeService.Exchange(_currentExchangeStoreItem.Id, amount);
          }
          else
          {
            ShowInsufficientFundsDialog(_currentExchangeStoreItem);
          }
          break;
        case WindowButtonType.Negative:
          break;
        case WindowButtonType.Neutral:
          break;
        default:
          throw new ArgumentOutOfRangeException("windowButtonType");
      }

      // Cleared for every button. The insufficient funds dialog keeps its own reference to the
      // item through its lambda, and the exchange result arrives with the item as an argument.
      _currentExchangeStoreItem = null;
    }

    private void RewardItemViewOnClicked(IRewardStoreItem rewardStoreItem)
    {
      // The result comes back through RewardSuccess or RewardFailed, which close this spinner only
      // while the free-coins list is shown.
      _spinnerController.Show(WaitingType.None, 3L);
      _storeService.Reward(rewardStoreItem);
    }

    private void SkinListControllerOnClosed(bool showPurchaseStore, IExchangeStoreItem exchangeStoreItem)
    {
      _connectionService.UserActivity();

      _skinListIsShowing = false;
      _skinListController.Closed -= SkinListControllerOnClosed;

      // The user left the skin list to buy coins. The pack is kept so ShowSkinList can return to
      // it, and a coin pack covering its cost is started if it has a cost.
      if (showPurchaseStore)
      {
        _skinListExchangeStoreItem = exchangeStoreItem;
        SetPurchaseStoreItems();

        if (exchangeStoreItem != null && exchangeStoreItem.Cost > 0)
        {
          Purchase(exchangeStoreItem.Cost);
        }
      }
      else
      {
        _currentExchangeStoreItem = null;
        _backToExchange = false;
      }

      // Read by OnEscapePressed: leaving the purchase list then returns to the skin list instead
      // of the exchange list.
      _coinsStoreWasShownFromSkinList = showPurchaseStore;
    }

    private void SpinnerControllerOnInterrupted(WaitingType waitingType)
    {
      // With no coin products, no pending exchange and a plain wait interrupted, the store has
      // nothing to continue with and closes. In every other case only the pending exchange is
      // dropped.
      if (!_storeService.CoinsStoreReady && _currentExchangeStoreItem == null && waitingType == WaitingType.None)
      {
        Close();
      }
      else
      {
        _currentExchangeStoreItem = null;
      }
    }

    private void StoreItemViewOnClicked(IStoreItem storeItem)
    {
      _connectionService.UserActivity();

      switch (storeItem.StoreItemType)
      {
        case StoreItemType.Exchange:
          // The cast relies on StoreItemType matching the concrete interface of the item.
          Exchange((IExchangeStoreItem)storeItem);
          break;
        case StoreItemType.Puchase:
          Purchase((IPurchaseStoreItem)storeItem);
          break;
        case StoreItemType.FakePuchase:
          FakePurchaseType type = ((IFakePurchaseStoreItem)storeItem).FakePurchaseType;
          switch (type)
          {
            case FakePurchaseType.FreeCoins:
              // The free-coins entry in the purchase list is a placeholder that switches the
              // screen to the rewards list.
              SetStoreItems(StoreType.FreeCoins);
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    private void StoreServiceOnExchangeFailed(IExchangeStoreItem exchangeStoreItem, ActionError actionError,
      int availableInventorySpace)
    {
      _connectionService.UserActivity();

      // Results that arrive while the store is hidden are not shown to the user.
      if (!View.IsShown)
      {
        return;
      }

      _spinnerController.Close();

      switch (actionError)
      {
        case ActionError.INSUFFICIENT_FUNDS:
          ShowInsufficientFundsDialog(exchangeStoreItem);
          break;
        // After the message closes, MessageWindowControllerOnClosed reopens the quantitative
        // window preset to the free space. For example, a request for 5 with 2 free slots reopens
        // it with amount 2; with 0 free slots nothing reopens.
        case ActionError.NOT_ENOUGH_INVENTORY_SPACE:
          _windowsService.MessageWindowController.ShowNotEnoughInventorySpaceMessage(availableInventorySpace);
          _windowsService.MessageWindowController.Closed +=
            () => MessageWindowControllerOnClosed(exchangeStoreItem, availableInventorySpace);
          break;
        default:
          _windowsService.MessageWindowController.ShowBadRequestMessage();
          break;
      }

      _currentExchangeStoreItem = null;
    }

    private void StoreServiceOnExchangeSuccess(IExchangeStoreItem exchangeStoreItem)
    {
      _connectionService.UserActivity();

      if (View.IsShown)
      {
        _spinnerController.Close();

        // The list is rebuilt so the bought item shows its new state.
        _currentExchangeStoreItem = null;
        SetExchangeStoreItems();
        if (_quitFromStore)
        {
          OnEscapePressed();
        }
      }
      else if (exchangeStoreItem.Type == ClientExchangeType.SkinPack ||
        exchangeStoreItem.Type == ClientExchangeType.Skin)
      {
        if (_skinListIsShowing)
        {
          SetExchangeStoreItems();
        }
      }
    }

    private void StoreServiceOnPurchaseCanceled(IPurchaseStoreItem purchaseStoreItem)
    {
      _connectionService.UserActivity();

      if (!View.IsShown)
      {
        return;
      }

      _spinnerController.Close();

      _currentPurchaseStoreItem = null;
    }

    private void StoreServiceOnPurchaseSuccess([CanBeNull] IPurchaseStoreItem purchaseStoreItem)
    {
      _connectionService.UserActivity();

      if (!View.IsShown)
      {
        return;
      }

      // A null item is treated as a general success. A non-null item counts only if it is the
      // purchase this controller started.
      if (purchaseStoreItem != null)
      {
        if (_currentPurchaseStoreItem != purchaseStoreItem)
        {
          return;
        }

        _currentPurchaseStoreItem = null;
      }

      _spinnerController.Close();

      // The coin pack was bought to cover an exchange, so escape logic reopens that exchange.
      if (_backToExchange)
      {
        OnEscapePressed();
      }
    }

    private void StoreServiceOnReady()
    {
      // Coin products can become ready after the purchase list was opened, so the list is rebuilt
      // then.
      if (View.IsShown && _currentStoreType == StoreType.Purchase)
      {
        SetPurchaseStoreItems();
      }
    }

    private void StoreServiceOnRewardFailed(RewardService.FailReason failReason)
    {
      if (View.IsShown && _currentStoreType == StoreType.FreeCoins)
      {
        _spinnerController.Close();
        _windowsService.MessageWindowController.ShowRewardFailedMessage(failReason);
      }
    }

    private void StoreServiceOnRewardSuccess(long coins)
    {
      if (View.IsShown && _currentStoreType == StoreType.FreeCoins)
      {
        _spinnerController.Close();
        _windowsService.MessageWindowController.ShowRewardSucceededMessage(coins);
      }
    }

    private void StoreServiceOnServerPurchaseFailed(IPurchaseStoreItem purchaseStoreItem, ActionError actionError,
      bool shouldRetry)
    {
      _connectionService.UserActivity();

      if (!View.IsShown)
      {
        return;
      }

      // Failures for purchases this controller did not start are ignored.
      if (_currentPurchaseStoreItem != purchaseStoreItem)
      {
        return;
      }

      // The message depends on the error: purchase limit reached, a retryable server error, or
      // otherwise the generic store purchase error.
      if (actionError == ActionError.PURCHASE_LIMIT_REACHED)
      {
        _windowsService.MessageWindowController.ShowPurchaseLimitReachedError();
      }
      else if (shouldRetry)
      {
        _windowsService.MessageWindowController.ShowServerPurchaseError();
      }
      else
      {
        _windowsService.MessageWindowController.ShowStorePurchaseError();
      }

      PurchaseFailed();
    }

    private void StoreServiceOnStorePurchaseFailed(IPurchaseStoreItem purchaseStoreItem)
    {
      _connectionService.UserActivity();

      if (!View.IsShown)
      {
        return;
      }

      _windowsService.MessageWindowController.ShowStorePurchaseError();

      PurchaseFailed();
    }

    /// <summary>
    /// Switches to the purchase list, or shows a store error if coin products are not ready.
    /// </summary>
    private void ViewOnStoreTypeChanged()
    {
      _connectionService.UserActivity();
      SetPurchaseStoreItems();
    }
    #endregion

    #region Overrided methods
    protected override void OnClosed()
    {
      if (_closed != null)
      {
        _closed(_action);
      }
    }

    protected override void OnEscapePressed()
    {
      switch (_currentStoreType)
      {
        // One of three targets applies in this order: close the store, return to the skin list, or
        // reopen the pending exchange. Then the list always switches back to exchanges.
        case StoreType.Purchase:
          if (_quitFromStore)
          {
            _quitFromStore = false;
            base.OnEscapePressed();
          }
          else if (_coinsStoreWasShownFromSkinList)
          {
            ShowSkinList();
            _currentExchangeStoreItem = null;
          }
          else if (_backToExchange)
          {
            // Reopens the buy window for the exchange that needed more coins;
            // _currentExchangeStoreItem was set by DialogWindowControllerOnClosed.
            Exchange(_currentExchangeStoreItem);
            _backToExchange = false;
          }
          SetStoreItems(StoreType.Exchange);
          break;
        case StoreType.FreeCoins:
          // Escape from the rewards list goes back to the purchase list it was opened from.
          SetPurchaseStoreItems();
          break;
        case StoreType.Exchange:
        case StoreType.None:
          base.OnEscapePressed();
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }
    #endregion

    #region Private methods
    private void DialogWindowControllerOnClosed(WindowButtonType windowButtonType, IExchangeStoreItem exchange)
    {
      _connectionService.UserActivity();
      switch (windowButtonType)
      {
        // Switches to coin purchases and starts buying a pack that covers the exchange cost. The
        // exchange is stored afterwards so escape can reopen it once coins arrive.
        case WindowButtonType.Positive:
          SetPurchaseStoreItems();
          Purchase(exchange.Cost);
          _currentExchangeStoreItem = exchange;
          break;
        case WindowButtonType.Negative:
          _currentExchangeStoreItem = null;
          break;
        case WindowButtonType.Neutral:
          break;
        default:
          throw new ArgumentOutOfRangeException("windowButtonType");
      }
    }

    /// <summary>
    /// An amount of 0 means no preset, so the quantitative window uses its own default amount.
    /// </summary>
    private void Exchange(IExchangeStoreItem storeItem, int amount = 0)
    {
      _connectionService.UserActivity();

      // Set before branching because ShowSkinList, the buy windows and the funds check all read
      // the pending item from this field.
      _currentExchangeStoreItem = storeItem;

      switch (storeItem.Type)
      {
        case ClientExchangeType.SkinPack:
          ShowSkinList();
          break;
        case ClientExchangeType.Skin:
          SLogger.LogError(SLogger.LogComponents.Store,
            "We can't buy skin directly from Store window. This shouldn't happen. ©");
          break;
        case ClientExchangeType.Item:
          if (amount > 0)
          {
            _buyQuantitativeStoreItemWindowController.Show(storeItem, amount);
          }
          else
          {
            _buyQuantitativeStoreItemWindowController.Show(storeItem);
          }
          // The handler's amount parameter receives the quantity chosen in this window.
          _buyQuantitativeStoreItemWindowController.Closed += BuyStoreItemWindowControllerOnClosed;
          break;
        case ClientExchangeType.RentChunk:
          GoToRentChunk();
          break;
        default:
          // Covers every other type, Remove Ads among them: a bought item only shows a message,
          // otherwise the single-item window opens.
          if (storeItem.Purchased)
          {
            _windowsService.MessageWindowController.ShowAlreadyPurchased();
          }
          else
          {
            _buyStoreItemWindowController.Show(storeItem);
            _buyStoreItemWindowController.Closed += (windowButtonType) => BuyStoreItemWindowControllerOnClosed(windowButtonType);
          }
          break;
      }
    }

    private void GoToRentChunk()
    {
      _connectionService.UserActivity();
      // Reported through Closed, so the subscriber handles the rent screen rather than this
      // controller.
      _action = StoreControllerActionType.ShowRentChunk;
      OnClosed();
    }

    private void MessageWindowControllerOnClosed(IExchangeStoreItem exchangeStoreItem, int availableInventorySpace)
    {
      if (availableInventorySpace > 0)
      {
        Exchange(exchangeStoreItem, availableInventorySpace);
      }
    }

    private void Purchase(long cost)
    {
      _connectionService.UserActivity();

      // Chooses the cheapest pack whose coin amount covers the shortfall. For example, cost 500
      // with 120 coins gives lack 380, and packs of 100, 250 and 600 coins give 600. If no pack
      // covers it, the largest pack is used. If the balance already covers the cost, lack is
      // negative and the smallest pack is used.
      var lack = cost - _account.Coins;

      IOrderedEnumerable<IPurchaseStoreItem> purchases = _storeService.Purchases.OrderBy(p => p.RevenueAmount);
      IPurchaseStoreItem requiredPurchase = purchases.FirstOrDefault(p => p.RevenueAmount >= lack);
      if (requiredPurchase == null)
      {
        requiredPurchase = purchases.LastOrDefault();
        if (requiredPurchase == null)
        {
          SLogger.LogError(SLogger.LogComponents.Store, "Can't find any purchase");
          return;
        }
      }

      Purchase(requiredPurchase);

      // Set only when a pack was found, so a successful purchase returns to the exchange that
      // needed the coins.
      _backToExchange = true;
    }

    private void Purchase(IPurchaseStoreItem purchase)
    {
      // In the Unity editor the chosen item is replaced by the one with a fixed SKU. If that item
      // is not among the purchases, nothing is bought.
      if (UnityEngine.Application.platform == RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == RuntimePlatform.OSXEditor)
      {
        purchase = _storeService.Purchases.FirstOrDefault(p => p.Sku == "com_dorletix_planetofc_0_99_coins");

        if (purchase == null)
        {
          SLogger.LogError(SLogger.LogComponents.Store,
            "Missing purchase with Sku 'testcoins'. Due to that fact that we have serverside validation - it can't be tested.");
          return;
        }
      }

      // Stored before the request so success and failure handlers can match their item against it.
      _currentPurchaseStoreItem = purchase;
      _storeService.Purchase(purchase.Sku);
      _spinnerController.Show(WaitingType.None, -1L);
    }

    private void PurchaseFailed()
    {
      _connectionService.UserActivity();

      _spinnerController.Close();

      _currentPurchaseStoreItem = null;
      _backToExchange = false;
      // Also forgets the skin pack, so a failed purchase does not reopen the skin list with it.
      _skinListExchangeStoreItem = null;
    }

    private void Reset()
    {
      // Only the store item pool is returned here; the reward pool is returned by SetStoreItems
      // and by Release.
      _storeItemFactory.PutAll();
      _previousCoinsValue = int.MinValue;
      _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;
      _connectionService.ProcessSpinnerInterrupt(true);
      _currentPurchaseStoreItem = null;
      _teleportScrollCount = 0;
      _backToExchange = false;
    }

    private void SetExchangeStoreItems()
    {
      _connectionService.UserActivity();

      // Returns previous views to the pool before creating new ones, so rebuilding does not
      // duplicate entries.
      _storeItemFactory.PutAll();

      foreach (IExchangeStoreItem exchange in _storeService.Exchanges)
      {
        // -1 is the value passed for types that have no counts.
        int count = -1;
        var purchasedCount = -1;
        switch (exchange.Type)
        {
          case ClientExchangeType.Skin:
            continue;
          case ClientExchangeType.SkinPack:
            // The default skin pack is never listed.
            if (exchange == _storeService.DefaultSkinPack)
            {
              continue;
            }

            // The purchased and total skin counts for the pack come from the skin service.
            List<IExchangeStoreItem> skins = _skinService.GetSkinsBySkinPackId(exchange.Id);
            purchasedCount = skins.Count;
            count = skins.Count(i => i.Purchased);
            break;
          case ClientExchangeType.Item:
            if (!ShowTeleportScroll)
            {
              continue;
            }
            count = _teleportScrollCount;
            break;
          case ClientExchangeType.RemoveAds:
            // Remove Ads is listed when ads are available or when it is already bought; otherwise
            // it is skipped.
            if (!AdsToolsController.AdsAvailable && !_storeService.RemoveAdsPurchased)
            {
              continue;
            }
            break;
          case ClientExchangeType.RentChunk:
            if (!ShowRentChunkButton)
            {
              continue;
            }
            break;
        }

        IStoreItemView view = _storeItemFactory.Create();
        view.Clicked += StoreItemViewOnClicked;
        view.Initialize(_view.StoreItemsTransform, exchange, count, purchasedCount);
      }

      UpdateView(false);
    }

    private void SetPurchaseStoreItems()
    {
      if (_storeService.CoinsStoreReady)
      {
        SetStoreItems(StoreType.Purchase);
      }
      else
      {
        _windowsService.MessageWindowController.ShowStoreError();
      }
    }

    private void SetStoreItems(StoreType storeType)
    {
      _connectionService.UserActivity();

      // The mode and current type are set before the list is filled, so handlers reading
      // _currentStoreType during the rebuild see the new list.
      _view.SetStoreMode(storeType);
      _currentStoreType = storeType;

      _storeItemFactory.PutAll();
      // Both pools are emptied because a list switch can move between regular and reward views.
      _rewardStoreItemFactory.PutAll();

      switch (storeType)
      {
        case StoreType.Purchase:
          if (_storeService.CoinsStoreReady)
          {
            foreach (IPurchaseStoreItem purchase in _storeService.Purchases)
            {
              // Hidden products are skipped, while placeholder entries such as free coins are
              // always listed.
              if (!purchase.IsVisible)
              {
                continue;
              }

              IStoreItemView view = _storeItemFactory.Create();
              view.Initialize(_view.StoreItemsTransform, purchase, -1, -1);
              view.Clicked += StoreItemViewOnClicked;
            }

            foreach (IFakePurchaseStoreItem purchase in _storeService.FakePurchases)
            {
              IStoreItemView view = _storeItemFactory.Create();
              view.Initialize(_view.StoreItemsTransform, purchase, -1, -1);
              view.Clicked += StoreItemViewOnClicked;
            }

            // The remove-ads-with-any-purchase label is shown only when the service offers it and
            // has not yet applied it, the Remove Ads exchange is available, and ads are available.
            UpdateView(_storeService.RemoveAdsWithAnyPurchase && !_storeService.RemoveAdsPurchased &&
                       _storeService.RemoveAdsExchangeAvailable && AdsToolsController.AdsAvailable);
          }
          else
          {
            SLogger.LogError(SLogger.LogComponents.Store,
              "_storeService.Purchases.Count == 0! This shouldn't happen");
            // Falls back to the exchange list, which also sets _currentStoreType to Exchange.
            SetStoreItems(StoreType.Exchange);
          }
          break;
        case StoreType.Exchange:
          SetExchangeStoreItems();
          break;
        case StoreType.FreeCoins:
          _storeItemFactory.PutAll();
          IRewardStoreItemView previousRewardStoreItemView = null;
          foreach (IRewardStoreItem rewardStoreItem in _storeService.Rewards)
          {
            IRewardStoreItemView view = _rewardStoreItemFactory.Create();
            view.Initialize(_view.RewardStoreItemsTransform, rewardStoreItem);
            // Each reward view is placed below the previous one, offset by its own height plus 10.
            // A view 80 high therefore sits 90 below its predecessor.
            view.SetAfter(SetAfterDirection.Bottom, previousRewardStoreItemView, view.Height + 10f);
            view.Clicked += RewardItemViewOnClicked;
            previousRewardStoreItemView = view;
          }
          UpdateView(false);
          break;
        default:
          throw new ArgumentOutOfRangeException("storeType");
      }
    }

    private void ShowInsufficientFundsDialog(IExchangeStoreItem exchange)
    {
      _windowsService.DialogWindowController.ShowInsufficientFundsMessage();
      // The exchange is captured in the lambda, so the dialog result still knows it after
      // _currentExchangeStoreItem is cleared.
      _windowsService.DialogWindowController.Closed += windowButtonType =>
        DialogWindowControllerOnClosed(windowButtonType, exchange);
    }

    private void ShowSkinList()
    {
      _connectionService.UserActivity();

      // Read by StoreServiceOnExchangeSuccess to refresh exchanges while the store view is hidden
      // behind the skin list.
      _skinListIsShowing = true;

      _skinListController.Closed += SkinListControllerOnClosed;

      // With no remembered pack the skin list opens for the pending exchange; a remembered pack
      // from a coin detour is used once and cleared.
      if (_skinListExchangeStoreItem == null)
      {
        _skinListController.Show(_currentExchangeStoreItem, true);
      }
      else
      {
        _skinListController.Show(_skinListExchangeStoreItem);
        _skinListExchangeStoreItem = null;
      }
    }

    private void UpdateView(bool? showRemoveAdsWithAnyPurchaseLabel = null)
    {
      var coins = _account.Coins;

      _view.Update(coins, showRemoveAdsWithAnyPurchaseLabel);

      // Only a change of balance animates. For example, going from 100 to 150 animates upward and
      // plays the coin sound, then 150 is stored. Right after a reset the value is stored without
      // any animation.
      if (_previousCoinsValue != coins)
      {
        if (_previousCoinsValue != int.MinValue)
        {
          _view.AnimateLabel(coins > _previousCoinsValue);
          _audioController.PlayCoins();
        }

        _previousCoinsValue = coins;
      }
    }
    #endregion
  }
}
