/*
 * Runs a rent across three callbacks that share the controller's fields. The view's rent button
 * stores the picked chunks' positions and their summed daily price, and a slider window then asks
 * for the number of days. The slider's close handler compares days times that price with the
 * account's coins. When coins are short, it stores the shortfall for the insufficient-funds
 * dialog, whose positive answer raises GotoStoreSelected. Every window handler unsubscribes itself
 * on close. OnClosed passes the stored action type and teleport position to Closed, then the
 * action falls back to Close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.Service.Store;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.RentChunkView;
using Uniject.Interface;

namespace Planet.Controller.Game.RentChunk
{
    /// <summary>
    /// The window where the player picks chunks around him and rents them: the rent button asks
    /// for the number of days, and when the coins cover days times the chunks' daily prices
    /// RentChunksClicked carries the days and the chunks to the game. Without the coins the
    /// player is offered the store (GotoStoreSelected with the coins missing). Closed tells
    /// whether the window was left or a chunk was chosen to teleport to.
    /// </summary>
    public class RentChunkController : InteractableViewController, IRentChunkController
    {
        private readonly IRentChunkView _view;
        private readonly IWindowsService _windowsService;
        private readonly IAccount _account;
        private readonly IOptionsService _optionsService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly IStoreService _storeService;

        /// <summary>
        /// The positions and daily price are taken when the rent button is pressed, so changing the
        /// selection while the slider is open doesn't change what is charged or rented.
        /// </summary>
        private List<Vector2i> _chunksToRent = new List<Vector2i>();
        private long _dailyRentPrice;
        /// <summary>
        /// Carries the shortfall from the slider's close to the dialog's close, which happen in
        /// separate callbacks.
        /// </summary>
        private long _lackOfCoins;
        /// <summary>
        /// Only a teleport click sets TeleportToChunk; Show sets it back to Close, and so does each
        /// raise of Closed.
        /// </summary>
        private RentChunkWindowActionType _closeActionType = RentChunkWindowActionType.Close;
        /// <summary>
        /// Only teleport clicks set this, so it goes with the TeleportToChunk action type.
        /// </summary>
        private Vector2i _teleportPosition;

        public RentChunkController(IRentChunkView view, IViewStack viewStack, IAdsToolsController adsToolsController,
            IWindowsService windowsService, IAccount account, IOptionsService optionsService,
            ISetupProtocolSettings setupProtocolSettings, IStoreService storeService)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _windowsService = windowsService;
            _account = account;
            _optionsService = optionsService;
            _setupProtocolSettings = setupProtocolSettings;
            _storeService = storeService;

            _view.RentButtonClicked += ViewOnRentButtonClicked;
            _view.ChunkListButtonClicked += ViewOnChunkListButtonClicked;
            _view.TeleportToChunk += ViewOnTeleportToChunk;
            _view.UnavailableChunkClicked += ViewOnUnavailableChunkClicked;
        }

        public event Action ChunkListButtonClicked;
        public event Action<long> GotoStoreSelected;
        public event Action<int, List<Vector2i>> RentChunksClicked;
        public new event Action<RentChunkWindowActionType, Vector2i> Closed;

        public void Show(Vector2i centralMapChunkPosition, Vector2i playerChunkPosition, float playerRotation,
            bool restoreSelectedChunks)
        {
            // Reset before the view opens, so an action from an earlier showing can't reach this
            // one's Closed.
            _closeActionType = RentChunkWindowActionType.Close;
            ShowView(false);
            _view.Init(centralMapChunkPosition, _optionsService.Options.ChunkletLookRadius, playerChunkPosition,
                playerRotation, restoreSelectedChunks, _setupProtocolSettings.MaxChunksPerRentAction);
            // The legend follows any restored selection right away.
            UpdateRentPriceLegend();
        }

        /// <summary>
        /// The legend shows the daily price of the chunks picked; with none picked it is cleared.
        /// </summary>
        public void UpdateRentPriceLegend()
        {
            var selectedChunks = _view.SelectedChunks;
            // A null selection counts as zero; e.g. two chunks at 5 and 8 a day show 13.
            var price = selectedChunks == null ? 0L : selectedChunks.Sum(c => c.DailyRentPrice);
            _view.UpdateRentPriceLegend(price, selectedChunks == null || selectedChunks.Count == 0);
        }

        public void RefreshChunkRentability(IChunk chunk)
        {
            if (chunk == null)
            {
                return;
            }

            _view.SetChunkRentable(chunk);
        }

        /// <summary>
        /// The rented chunks are the player's now: the window closes and says so.
        /// </summary>
        public void ProcessRentChunkSucceededEvent()
        {
            // The success message is shown whether or not the window was still open.
            _chunksToRent = new List<Vector2i>();
            if (IsShown)
            {
                Close();
            }

            _windowsService.MessageWindowController.ShowSuccessfullChunkRentMessage();
        }

        public override IList<IReleasable> Release()
        {
            _view.RentButtonClicked -= ViewOnRentButtonClicked;
            _view.ChunkListButtonClicked -= ViewOnChunkListButtonClicked;
            _view.TeleportToChunk -= ViewOnTeleportToChunk;
            _view.UnavailableChunkClicked -= ViewOnUnavailableChunkClicked;
            ChunkListButtonClicked = null;
            GotoStoreSelected = null;
            RentChunksClicked = null;
            Closed = null;

            var releasables = base.Release();
            releasables.Add(_view);
            return releasables;
        }

        protected override void OnClosed()
        {
            base.OnClosed();
            // The action is read and reset before the handler runs, so a Show called from inside
            // the handler starts from Close.
            var actionType = _closeActionType;
            _closeActionType = RentChunkWindowActionType.Close;
            var handler = Closed;
            if (handler != null)
            {
                handler(actionType, _teleportPosition);
            }
        }

        private void ViewOnRentButtonClicked()
        {
            var selectedChunks = _view.SelectedChunks;
            // With nothing picked, the slider never opens and the stored rent stays as it was.
            if (selectedChunks == null || selectedChunks.Count == 0)
            {
                _windowsService.MessageWindowController.ShowSelectRentChunksMessage();
                return;
            }

            _chunksToRent = selectedChunks.Select(c => c.Position).ToList();
            _dailyRentPrice = selectedChunks.Sum(c => c.DailyRentPrice);
            ShowDaysSlider();
        }

        private void ShowDaysSlider()
        {
            // Days run from 1 to the server's maximum, as in the list of rented chunks.
            _windowsService.SliderWindowController.Closed += SliderWindowControllerOnClosed;
            // The slider starts at 1 day in underground builds and at the maximum otherwise; the
            // daily price goes along with the range.
            _windowsService.SliderWindowController.Show(1, _setupProtocolSettings.MaxChunkRentDays,
                Constants.IsUndergroundBuild ? 1 : _setupProtocolSettings.MaxChunkRentDays, _dailyRentPrice);
        }

        private void SliderWindowControllerOnClosed(WindowButtonType windowButtonType, int days)
        {
            // The slider controller is shared, so the handler removes itself before any later
            // slider can call it.
            _windowsService.SliderWindowController.Closed -= SliderWindowControllerOnClosed;
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }

            // E.g. 3 chunks at 10 coins a day for 7 days cost 210.
            var totalPrice = _dailyRentPrice * days;
            // Coins equal to the price are enough; only a strict shortfall stops the rent. E.g.
            // 210 due with 150 coins sets _lackOfCoins to 60.
            if (totalPrice > _account.Coins)
            {
                _lackOfCoins = totalPrice - _account.Coins;
                // The dialog that leads to the store shows only when the platform has a store and
                // its coin store is ready.
                if (PlatformDependentConstants.StoreEnabled && _storeService.CoinsStoreReady)
                {
                    _windowsService.DialogWindowController.Closed += InsufficientFundsDialogOnClosed;
                    _windowsService.DialogWindowController.ShowInsufficientFundsDialog(_lackOfCoins);
                }
                else
                {
                    _windowsService.MessageWindowController.ShowInsufficientFundsMessage();
                }

                return;
            }

            var handler = RentChunksClicked;
            if (handler != null)
            {
                // Listeners get a copy, so the stored list is not shared with them.
                handler(days, new List<Vector2i>(_chunksToRent));
            }
        }

        private void InsufficientFundsDialogOnClosed(WindowButtonType windowButtonType)
        {
            // The dialog controller is shared too, so the handler removes itself before anything
            // else.
            _windowsService.DialogWindowController.Closed -= InsufficientFundsDialogOnClosed;
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }

            var handler = GotoStoreSelected;
            if (handler != null)
            {
                // This is the shortfall counted when the slider closed, not a fresh count.
                handler(_lackOfCoins);
            }
        }

        private void ViewOnChunkListButtonClicked()
        {
            var handler = ChunkListButtonClicked;
            if (handler != null)
            {
                handler();
            }
        }

        private void ViewOnTeleportToChunk(Vector2i position)
        {
            _teleportPosition = position;
            _closeActionType = RentChunkWindowActionType.TeleportToChunk;
            // The position and action are stored before Close, so OnClosed passes them to Closed.
            Close();
        }

        /// <summary>
        /// A chunk that can't be rented tells why.
        /// </summary>
        private void ViewOnUnavailableChunkClicked(ChunkRentStatus chunkRentStatus)
        {
            var messageWindowController = _windowsService.MessageWindowController;
            switch (chunkRentStatus)
            {
                case ChunkRentStatus.SpawnZone:
                    messageWindowController.ShowSpawnZoneRentRestrictionError();
                    break;
                case ChunkRentStatus.RentedByOtherPlayer:
                    messageWindowController.ShowPrivateChunkRestrictionError();
                    break;
                case ChunkRentStatus.NonRentable:
                    messageWindowController.ShowNonRentableRestrictionError();
                    break;
                // Any other status gets the forbidden-zone error.
                default:
                    messageWindowController.ShowForbiddenRentZoneError();
                    break;
            }
        }
    }
}
