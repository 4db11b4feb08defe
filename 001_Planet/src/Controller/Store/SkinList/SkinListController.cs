/*
 * Drives the store's skin screen. A drop-down lists the skin packs, and the screen shows the skins
 * of the chosen pack, so the player can pick an owned skin or buy a skin or a pack. Purchases go
 * through Exchange to the store service, whose ExchangeSuccess and ExchangeFailed handlers redraw
 * the screen or open an insufficient-funds dialog; accepting that dialog closes the screen and
 * reports that more coins are needed. The handlers share _selectedSkinId, _lastSkinPack, _lastSkin
 * and _coinsClicked. On a normal Close, a picked skin that differs from the account's is first
 * sent to the options service, and the screen leaves only after that change succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Network;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.Tools;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Store.SkinList;
using Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem;
using Planet.View.Store.SkinList.SkinListItem;
using protocol;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;

namespace Planet.Controller.Store.SkinList
{
    internal class SkinListController : InteractableViewController, ISkinListController
    {
        /// <summary>
        /// Raised by OnClosed with whether the more-coins path was taken and the purchase that led
        /// there, which is null when the more-coins button itself was pressed.
        /// </summary>
        public event Action<bool, IExchangeStoreItem> Closed;

        private readonly IAccount _account;
        private readonly IAtlasResources _atlasResources;
        private readonly IBuySkinItemWindowController _buySkinItemWindowController;
        private readonly IBuyStoreItemWindowController _buyStoreItemWindowController;
        private readonly IConnectionService _connectionService;
        private readonly IOptionsService _optionsService;
        private readonly IPoolableFactory<ISkinListDropDownItem> _skinListDropDownItemFactory;
        private readonly IPoolableFactory<ISkinListItem> _skinListItemFactory;
        private readonly ISkinService _skinService;
        private readonly ISpinnerController _spinnerController;
        private readonly IStoreService _storeService;
        private readonly ISkinListView _view;
        private readonly IWindowsService _windowsService;

        /// <summary>
        /// Set by NeedMoreCoins and reset by each Show; passed as the first argument of Closed.
        /// </summary>
        private bool _coinsClicked;
        /// <summary>
        /// Purchase to resume after buying coins; cleared once Closed has been raised.
        /// </summary>
        private IExchangeStoreItem _lastSkin;
        /// <summary>
        /// Pack whose skins are currently listed; UpdateView compares against it to decide whether
        /// the view resets, and the buy-pack paths reuse it.
        /// </summary>
        private IExchangeStoreItem _lastSkinPack;
        /// <summary>
        /// Skin the player has picked in this session; it starts as the account's skin, and Close
        /// compares the two to decide whether a change must be sent.
        /// </summary>
        private int _selectedSkinId;

        public SkinListController(ISkinListView view, IViewStack viewStack, IAccount account, IStoreService storeService,
            IPoolableFactory<ISkinListDropDownItem> skinListDropDownItemFactory,
            IPoolableFactory<ISkinListItem> skinListItemFactory,
            IBuySkinItemWindowController buySkinItemWindowController, ISpinnerController spinnerController,
            IWindowsService windowsService, IBuyStoreItemWindowController buyStoreItemWindowController,
            IOptionsService optionsService, ISkinService skinService, IAtlasResources atlasResources,
            IConnectionService connectionService, ILocalizationService localizationService,
            IAdsToolsController adsToolsController)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _account = account;
            _storeService = storeService;
            _skinListDropDownItemFactory = skinListDropDownItemFactory;
            _skinListItemFactory = skinListItemFactory;
            _buySkinItemWindowController = buySkinItemWindowController;
            _spinnerController = spinnerController;
            _windowsService = windowsService;
            _buyStoreItemWindowController = buyStoreItemWindowController;
            _optionsService = optionsService;
            _skinService = skinService;
            _atlasResources = atlasResources;
            _connectionService = connectionService;

            // These handlers are attached once, here, rather than on each Show, so they also fire
            // while the view is hidden; AccountOnUpdated guards on IsShown for that reason.
            _account.Updated += AccountOnUpdated;
            _view.MoreCoinsButtonClicked += ViewOnMoreCoinsButtonClicked;
            _view.BuySkinPackButtonClicked += ViewOnBuySkinPackButtonClicked;
            _view.DropDownItemClicked += ViewOnDropDownItemClicked;
            _storeService.ExchangeFailed += StoreServiceOnExchangeFailed;
            _storeService.ExchangeSuccess += StoreServiceOnExchangeSuccess;
            localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
        }

        public void Show(IExchangeStoreItem skinPack, bool showMoreCoinsButton)
        {
            // Per-session state is reset at every opening.
            _selectedSkinId = _account.Skin;
            _coinsClicked = false;

            // Without the more-coins button the screen runs in registration mode and always opens
            // on the default pack, whatever pack was passed.
            if (!showMoreCoinsButton) skinPack = _storeService.DefaultSkinPack;
            _view.EnableRegistrationMode(!showMoreCoinsButton);
            if (!_storeService.CoinsStoreReady) _view.DisableMoreCoinsButton();

            InitializeDropDown();
            ShowView();
            UpdateView(skinPack);
            // Clears the back label; the parameterless overload sets its own label after this
            // call, so that call has to stay after it.
            _view.SetBackButtonLabelText(string.Empty, false);
            _connectionService.ProcessSpinnerInterrupt(false);
        }

        public void Show(bool showMoreCoinsButton = true)
        {
            // Opens on the pack that holds the skin currently stored in the options.
            Show(_skinService.GetSkinPackBySkinId(_optionsService.Options.Skin), showMoreCoinsButton);

            // The label is shown only in registration mode, because the second argument is true
            // only when showMoreCoinsButton is false.
            _view.SetBackButtonLabelText(LangResources.Common.Done, !showMoreCoinsButton);
        }

        public void Show(IExchangeStoreItem exchangeStoreItem)
        {
            if (exchangeStoreItem == null)
            {
                Show();
                return;
            }

            IExchangeStoreItem skinPack;
            switch (exchangeStoreItem.Type)
            {
                case ClientExchangeType.SkinPack:
                    skinPack = exchangeStoreItem;
                    // The purchase window opens first; the screen underneath is filled by
                    // Show(skinPack, true) below, which sets _lastSkinPack to this pack before the
                    // window's Positive button can use it.
                    ShowBuySkinPackWindow(skinPack);
                    break;
                case ClientExchangeType.Skin:
                    // For a single skin, the screen lists the skin's pack, and the buy window gets
                    // the pack texture, looked up by the pack key, plus the skin's offset inside
                    // it.
                    skinPack = _skinService.GetSkinPackBySkinId(exchangeStoreItem.Id);
                    Couple<Texture2D, Vector2> skinPackAndOffset = _skinService.GetSkinPackAndOffsetBySkinId(exchangeStoreItem.Id);
                    Vector2 offset = skinPackAndOffset.Second;
                    Texture2D texture2D = _atlasResources.GetSkinTextureByName(_skinService.GetSkinPackBySkinId(exchangeStoreItem.Id).Key);
                    ShowBuySkinItemWindow(exchangeStoreItem, texture2D, offset);
                    break;
                default:
                    SLogger.LogError(SLogger.LogComponents.Store, "Provided exchange isn't skinpack or skin!");
                    // Falls back to the default opening and returns, so Show(skinPack, true) is
                    // not reached with an unset pack.
                    Show();
                    return;
            }

            Show(skinPack, true);
        }

        public override void Close(bool forcibly = false)
        {
            // A forced close skips saving the skin and does not raise Closed.
            if (forcibly)
            {
                base.Close(true);
                return;
            }

            // An unsaved pick is sent first, and GoBack runs from the success callback; on failure
            // the screen stays open.
            if (_account.Skin != _selectedSkinId)
            {
                UpdateSkin(_selectedSkinId);
                return;
            }

            GoBack();
        }

        #region EventHandlers

        private void AccountOnUpdated()
        {
            // Redraws the current pack with the new coin count and ownership; UpdateView ignores a
            // null pack.
            if (_view.IsShown) UpdateView(_lastSkinPack);
        }


        private void BuySkinItemWindowControllerOnClosed(WindowButtonType windowButtonType)
        {
            // Resumes the item animations paused by ShowBuySkinItemWindow, whichever button closed
            // the window.
            foreach (ISkinListItem skinListItem in _skinListItemFactory) skinListItem.SetAnimationState(true);

            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    // The skin to buy is read back from the window controller's Model.
                    var skin = _buySkinItemWindowController.Model;
                    Exchange(skin);
                    break;
                case WindowButtonType.Negative:
                    break;
                default:
                    // This window has no Neutral case, so a Neutral close would throw here, unlike
                    // the pack window below.
                    throw new ArgumentOutOfRangeException("windowButtonType", windowButtonType, null);
            }
        }


        private void BuyStoreItemWindowControllerOnClosed(WindowButtonType buttonType)
        {
            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    // The pack window passes no item back, so the pack on screen is the one
                    // bought.
                    Exchange(_lastSkinPack);
                    break;
                case WindowButtonType.Negative:
                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("buttonType", buttonType, null);
            }
        }


        private void LocalizationServiceOnLocalizationChanged()
        {
            // Rebuilds the drop-down so its items are created again after the language changes.
            InitializeDropDown();
        }


        private void OptionsServiceOnChangeSkinFailed(ActionError actionError)
        {
            // Only the spinner closes and a message is shown; the screen stays open so the player
            // can retry closing.
            _spinnerController.Close(false);
            _windowsService.MessageWindowController.ShowBadRequestMessage();
            SLogger.LogWarning(SLogger.LogComponents.Store,
                $"OptionsServiceOnChangeSkinFailed: {actionError}");
        }


        private void OptionsServiceOnChangeSkinSucceeded()
        {
            // The account keeps the skin the server took, so the next pick compares with it.
            _account.Skin = _optionsService.Options.Skin;
            GoBack();
        }


        private void StoreServiceOnExchangeFailed(IExchangeStoreItem exchangeStoreItem, ActionError actionError,
            int availableInventorySpace)
        {
            _spinnerController.Close(false);
            switch (actionError)
            {
                // Only a lack of coins leads to the coins dialog; any other error shows the
                // generic message.
                case ActionError.INSUFFICIENT_FUNDS:
                    ShowInsufficientFundsDialog(exchangeStoreItem);
                    break;
                default:
                    _windowsService.MessageWindowController.ShowBadRequestMessage();
                    break;
            }
        }


        private void StoreServiceOnExchangeSuccess(IExchangeStoreItem exchangeStoreItem)
        {
            _spinnerController.Close(false);
            // A bought skin becomes the pick, to be saved on Close; buying a pack leaves the pick
            // unchanged.
            if (exchangeStoreItem.Type == ClientExchangeType.Skin) _selectedSkinId = exchangeStoreItem.Id;
            // The drop-down shows owned-versus-total counts, so it is rebuilt after a purchase
            // along with the skin list.
            InitializeDropDown();
            UpdateView(_lastSkinPack);
        }


        private void ViewOnBuySkinPackButtonClicked()
        {
            ShowBuySkinPackWindow(_lastSkinPack);
        }


        private void ViewOnDropDownItemClicked(IExchangeStoreItem skinPack)
        {
            // reset is true so the view resets even when the same pack is chosen again.
            UpdateView(skinPack, true);
        }


        private void ViewOnMoreCoinsButtonClicked()
        {
            // No purchase is waiting, so Closed later reports a null item.
            NeedMoreCoins(null);
        }


        private void DialogWindowControllerOnClosed(WindowButtonType windowButtonType,
            IExchangeStoreItem exchange)
        {
            // Whichever button was pressed, the dialog closing counts as user activity.
            _connectionService.UserActivity();
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    // Leaves for the coins flow, carrying the purchase that could not be paid for.
                    NeedMoreCoins(exchange);
                    break;
                case WindowButtonType.Negative:
                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        #endregion

        #region Tools

        private void Exchange(IExchangeStoreItem exchangeStoreItem)
        {
            _connectionService.UserActivity();
            // Checked locally so a purchase that surely cannot be afforded goes straight to the
            // coins dialog without a server call. The server can still refuse with INSUFFICIENT_FUNDS.
            if (_account.Coins >= exchangeStoreItem.Cost)
            {
                // The spinner waits for the server; the result arrives through
                // StoreServiceOnExchangeSuccess or StoreServiceOnExchangeFailed, and one unit is
                // requested. Example: with 50 coins and a cost of 80, the else branch runs and no
                // request is sent.
                _spinnerController.Show(WaitingType.None, 3);
                _storeService.Exchange(exchangeStoreItem.Id, 1);
            }
            else
            {
                ShowInsufficientFundsDialog(exchangeStoreItem);
            }
        }


        private void GoBack()
        {
            // Re-enables spinner interruption, which Show switched off while the screen was open.
            _connectionService.ProcessSpinnerInterrupt(true);
            // Detaches the skin-change handlers added by UpdateSkin so a later change elsewhere
            // cannot close this screen again.
            _optionsService.ChangeSkinSucceeded -= OptionsServiceOnChangeSkinSucceeded;
            _optionsService.ChangeSkinFailed -= OptionsServiceOnChangeSkinFailed;
            _spinnerController.Close(false);
            // The view is closed before Closed is raised, so listeners see the screen already
            // gone.
            base.Close(false);
            OnClosed(_coinsClicked);
        }


        private void InitializeDropDown()
        {
            List<IDropDownItem<IExchangeStoreItem>> items =
                new List<IDropDownItem<IExchangeStoreItem>>();
            // Returns every pooled drop-down item before the list is rebuilt, so items are not
            // stacked on repeated calls.
            _skinListDropDownItemFactory.PutAll();

            foreach (IExchangeStoreItem skinsPack in _skinService.SkinsPacks.Values)
            {
                ISkinListDropDownItem item = _skinListDropDownItemFactory.Create();
                List<IExchangeStoreItem> availableSkins = _skinService.GetSkinsBySkinPackId(skinsPack.Id);
                // The default pack keeps -1 for both counts; other packs get real numbers, for
                // example 3 owned of 8.
                int totalSkinsCount = -1;
                int ownedSkins = -1;
                // Compared by reference with the store's default pack object.
                if (skinsPack != _storeService.DefaultSkinPack)
                {
                    totalSkinsCount = availableSkins.Count;
                    ownedSkins = availableSkins.Count(i => i.Purchased);
                }

                item.Initialize(_view.DropDownTransform, skinsPack, ownedSkins, totalSkinsCount);
                items.Add(item);
            }

            _view.SetDropDownListItems(items);
        }


        private void ItemOnClicked(ISkinListItem item, Texture2D skinPackTexture, Vector2 textureOffset)
        {
            _connectionService.UserActivity();
            // An owned skin is only selected locally, and the change is sent on Close; an unowned
            // one opens the purchase window.
            if (item.Purchased)
            {
                _selectedSkinId = item.Model.Id;
                _view.SetSelectedItem(item);
            }
            else
            {
                ShowBuySkinItemWindow(item.Model, skinPackTexture, textureOffset);
            }
        }


        private void NeedMoreCoins(IExchangeStoreItem exchange)
        {
            // Close may first save a changed skin; the flag and the purchase survive until
            // OnClosed raises Closed.
            _coinsClicked = true;
            _lastSkin = exchange;
            Close();
        }


        private void OnClosed(bool isMoreCoinsClicked)
        {
            Action<bool, IExchangeStoreItem> handler = Closed;
            // Cleared after raising so a later close does not report this purchase again.
            if (handler != null) handler(isMoreCoinsClicked, _lastSkin);
            _lastSkin = null;
        }


        private void ShowBuySkinItemWindow(IExchangeStoreItem item, Texture2D skinPackTexture,
            Vector2 textureOffset)
        {
            _connectionService.UserActivity();
            // Item animations pause while the purchase window is open.
            foreach (ISkinListItem skinListItem in _skinListItemFactory) skinListItem.SetAnimationState(false);

            _buySkinItemWindowController.Show(item, skinPackTexture, textureOffset);
            // Subscribes on every opening; the window's listeners hear one close.
            _buySkinItemWindowController.Closed += BuySkinItemWindowControllerOnClosed;
        }


        private void ShowBuySkinPackWindow(IExchangeStoreItem skinPack)
        {
            _connectionService.UserActivity();
            _buyStoreItemWindowController.Show(skinPack);
            // As with the skin window, the handler is added on each opening.
            _buyStoreItemWindowController.Closed += BuyStoreItemWindowControllerOnClosed;
        }


        private void ShowInsufficientFundsDialog(IExchangeStoreItem exchange)
        {
            _connectionService.UserActivity();
            _windowsService.DialogWindowController.ShowInsufficientFundsMessage();
            // The lambda captures this purchase so the coins flow can resume it. It is added on
            // every call and hears this dialog's close only.
            _windowsService.DialogWindowController.Closed +=
                windowButtonType => DialogWindowControllerOnClosed(windowButtonType, exchange);
        }


        private void UpdateSkin(int skinId)
        {
            // The handlers are attached before ChangeSkin so a reply that comes back during the
            // call is still heard.
            _spinnerController.Show(WaitingType.None, 3);
            _optionsService.ChangeSkinSucceeded += OptionsServiceOnChangeSkinSucceeded;
            _optionsService.ChangeSkinFailed += OptionsServiceOnChangeSkinFailed;
            _optionsService.ChangeSkin(skinId);
        }


        private void UpdateView(IExchangeStoreItem skinPack, bool reset = false)
        {
            _connectionService.UserActivity();
            // A null pack leaves both the list and _lastSkinPack unchanged.
            if (skinPack == null) return;
            // Returns the previous skin items to the pool before creating the new set.
            _skinListItemFactory.PutAll();
            List<ISkinListItem> items = new List<ISkinListItem>();
            List<IExchangeStoreItem> skins = _skinService.Skins[skinPack.Id];

            for (int i = 0; i < skins.Count; i++)
            {
                IExchangeStoreItem skin = skins[i];
                ISkinListItem item = _skinListItemFactory.Create();
                Couple<Texture2D, Vector2> skinPackAndOffset = _skinService.GetSkinPackAndOffsetBySkinId(skin.Id);
                Vector2 offset = skinPackAndOffset.Second;
                // The texture is shared by the whole pack; the per-skin offset places each skin
                // within it.
                Texture2D skinPackTexture = _atlasResources.GetSkinTextureByName(skinPack.Key);
                item.Initialize(_view.ItemsTransform, skinPackTexture,
                    offset, skin);
                // The lambda captures this item, its texture and its offset for the click.
                item.Clicked += () => ItemOnClicked(item, skinPackTexture, offset);
                items.Add(item);
            }

            // The last argument is true when a reset is asked for or the pack changed; for
            // example, AccountOnUpdated redrawing the same pack passes false.
            _view.Update(_account.Coins, skinPack, items, _selectedSkinId,
                reset || _lastSkinPack != skinPack);
            // Stored only after Update, so the comparison above sees the previous pack.
            _lastSkinPack = skinPack;
        }

        #endregion
    }
}
