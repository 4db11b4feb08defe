/*
 * Runs the window that lists the account's rented chunks and turns each button on it into a modal
 * dialog whose outcome is reported through the single Closed event. That event carries an action
 * type, chunk positions, rent days, price and title. Renew and rent-all store the event to fire,
 * the position and the daily price in fields, then open the day slider. Its handler multiplies the
 * price by the chosen days and checks the result against the account's coins. Account updates
 * rebuild the view model's item list and refresh the view if it is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Model.View;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Service.ModalWindowsService;
using Planet.Service.Store;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.Windows.RentedChunksListWindow;
using Uniject.Interface;

namespace Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow
{
  public class RentedChunksListWindowController : OffsettableViewController, IRentedChunksListWindowController
  {
    private readonly IAccount _account;
    private readonly ISetupProtocolSettings _setupProtocolSettings;
    private readonly IStoreService _storeService;
    private readonly IRentedChunksListWindowView _view;
    private readonly IRentedChunksListWindowViewModel _viewModel;
    private readonly IWindowsService _windowsService;
    /// <summary>
    /// Backing delegate for Closed; every outcome of the window, including a plain close, goes
    /// through it.
    /// </summary>
    private Action<RentedChunksListWindowActionType, List<Vector2i>, int, long, string> _closed;
    private Vector2i _changeTitlePosition;
    /// <summary>
    /// Set by renew and rent-all before the slider opens, and read back in the slider handler to
    /// choose the action reported when funds suffice.
    /// </summary>
    private RentedChunksListWindowActionType _eventToBeFired;
    private Vector2i _position;
    private List<Vector2i> _positionsToRemove;
    private Vector2i _referencePoint;
    /// <summary>
    /// Daily price of what the slider is pricing: one chunk's DailyRentPrice for renew, the view
    /// model's TotalDailyRentPrice for rent-all.
    /// </summary>
    private long _totalPriceOfSelectedChunks;

    public RentedChunksListWindowController(IRentedChunksListWindowView view,
                                            IViewModelFactory viewModelFactory,
                                            IViewStack viewStack,
                                            IWindowsService windowsService,
                                            IAccount account,
                                            Controller.Shared.AdsTools.IAdsToolsController adsToolsController,
                                            IStoreService storeService,
                                            ISetupProtocolSettings setupProtocolSettings) : base(viewStack,
                                                                                                 adsToolsController,
                                                                                                 view)
    {
      _view = view;
      // The view model is built from the account's rented chunks, and AccountOnUpdated keeps it
      // current after that.
      _viewModel = viewModelFactory.CreateRentedChunksListWindowViewModel(account.RentedChunks);
      _windowsService = windowsService;
      _account = account;
      _storeService = storeService;
      _account.Updated += AccountOnUpdated;
      _view.ActionButtonClicked += ViewOnRentAllClicked;
      _view.ChangeTitleClicked += ViewOnChangeTitleClicked;
      _view.RenewRentClicked += ViewOnRenewRentClicked;
      _view.RemoveRentClicked += ViewOnRemoveRentClicked;
      _view.RentChunkButtonClicked += ViewOnRentChunkButtonClicked;
      _view.ItemClicked += ViewOnItemClicked;
      _setupProtocolSettings = setupProtocolSettings;
    }

    public event Action<RentedChunksListWindowActionType, List<Vector2i>, int, long, string> Closed
    {
      // Adding a handler clears any earlier ones first, so only the latest subscriber receives
      // results.
      add
      {
        _closed = null;
        _closed += value;
      }
      remove => _closed -= value;
    }

    public override void Hide()
    {
      _windowsService.HideOpenedWindows();
      base.Hide();
    }

    /// <summary>
    /// nonStackable is ignored; the window is shown again at the reference point stored by the last
    /// Show call.
    /// </summary>
    public override void ShowView(bool nonStackable)
    {
      Show(_referencePoint);
    }

    public override IList<IReleasable> Release()
    {
      // Clears the account subscription and the result handler before the base release; the view
      // is then added to the list of releasables.
      _account.Updated -= AccountOnUpdated;
      _closed = null;
      var releasables = base.Release();
      releasables.Add(_view);
      return releasables;
    }

    /// <summary>
    /// The reference point is stored so that ShowView can reopen the window at the same place. It
    /// is also handed to the view model before the view is initialized from it.
    /// </summary>
    public void Show(Vector2i referencePoint)
    {
      _referencePoint = referencePoint;
      _viewModel.SetReferencePoint(referencePoint);
      base.ShowView(false);
      _view.Initialize(_viewModel);
      _view.ResetPosition();
    }

    public override void Close(bool forcibly = false)
    {
      base.Close(forcibly);
      // A forced close reports nothing, while a normal close reports the Close action with no
      // positions.
      if (!forcibly)
      {
        OnClosed(RentedChunksListWindowActionType.Close);
      }
    }

    private void AccountOnUpdated()
    {
      _viewModel.UpdateItemList();
      if (_view.IsShown)
      {
        _view.Refresh();
      }
    }

    private void InputWindowControllerOnClosed(WindowButtonType windowButtonType, string title)
    {
      // The handler unsubscribes itself, so each title dialog reports only once. Only a positive
      // button sends the new title with the stored position.
      _windowsService.InputWindowController.Closed -= InputWindowControllerOnClosed;
      if (windowButtonType == WindowButtonType.Positive)
      {
        OnClosed(RentedChunksListWindowActionType.SetChunkTitle, _changeTitlePosition, title: title);
      }
    }

    private void MessageWindowControllerOnClosed()
    {
      _windowsService.MessageWindowController.Closed -= MessageWindowControllerOnClosed;
      // After the insufficient-funds message is dismissed, the slider opens again with the same
      // stored price and action.
      ShowSlider();
    }

    private void RemoveExpiredChunksDialogOnClosed(WindowButtonType windowButtonType)
    {
      if (windowButtonType == WindowButtonType.Positive)
      {
        OnClosed(RentedChunksListWindowActionType.RemoveChunkRent, _positionsToRemove);
      }
    }

    private void SliderWindowControllerOnClosed(WindowButtonType windowButtonType, int daysAmount)
    {
      _windowsService.SliderWindowController.Closed -= SliderWindowControllerOnClosed;
      if (windowButtonType != WindowButtonType.Positive)
        return;

      // For example, a daily price of 50 over 7 days gives 350. With 300 coins the dialog is shown
      // a shortfall of 50; with 400 coins the stored action fires with 7 rent days.
      var totalPrice = (_totalPriceOfSelectedChunks * daysAmount);
      if (totalPrice > _account.Coins)
      {
        // The store dialog is used only when the platform enables the store and its coin store
        // reports ready. Otherwise a plain message is shown.
        if (PlatformDependentConstants.StoreEnabled && _storeService.CoinsStoreReady)
        {
          _windowsService.DialogWindowController.ShowInsufficientFundsDialog(totalPrice - _account.Coins);
          _windowsService.DialogWindowController.Closed += buttonType =>
          {
            if (buttonType == WindowButtonType.Positive)
            {
              // Going to the store reports the positions of every listed chunk whose time left is
              // zero or less, plus the chosen days and the total price.
              var expiredPositions = new List<Vector2i>();
              for (var i = 0; i < _viewModel.Items.Count; i++)
              {
                var item = (IRentedChunk) _viewModel.Items[i].Second;
                if (item.TimeLeft.Ticks <= 0)
                {
                  expiredPositions.Add(item.Position);
                }
              }

              OnClosed(RentedChunksListWindowActionType.GoToStore, expiredPositions, rentDays: daysAmount,
                       price: totalPrice);
            }
          };
        }
        else
        {
          _windowsService.MessageWindowController.ShowInsufficientFundsMessage();
          _windowsService.MessageWindowController.Closed += MessageWindowControllerOnClosed;
        }
      }
      else
      {
        // Uses _position as last stored by a renew click; rent-all does not set it.
        OnClosed(_eventToBeFired, _position, rentDays: daysAmount);
      }
    }

    private void ViewOnChangeTitleClicked(IRentedChunk rentedChunk, bool canBeUsed)
    {
      // canBeUsed is decided by the view. When it is false, an explanatory message is shown
      // instead of the editor.
      if (canBeUsed)
      {
        // The position is kept so the title typed later can be tied to this chunk, and the current
        // title is looked up on the account to prefill the input.
        _changeTitlePosition = rentedChunk.Position;
        var rentedChunkToEdit = _account.RentedChunks.FirstOrDefault(i => i.Position == rentedChunk.Position);
        if (rentedChunkToEdit == null)
        {
          SLogger.LogError(SLogger.LogComponents.GUI, $"There is no rented chunk in RentedChunkListWindow with such coordinates: {rentedChunk.Position}. This shouldn't happen ©");
        }
        else
        {
          _windowsService.InputWindowController.ShowChunkTitleInputDialog(rentedChunkToEdit.Title);
          _windowsService.InputWindowController.Closed += InputWindowControllerOnClosed;
        }
      }
      else
      {
        _windowsService.MessageWindowController.ShowCantChangeTitleExpiredChunk();
      }
    }

    private void ViewOnItemClicked(IRentedChunk rentedChunk)
    {
      SLogger.Log(SLogger.LogComponents.GUI, "Item clicked: " + rentedChunk.Position);
      _windowsService.DialogWindowController.ShowTeleportToChunkDialog(rentedChunk.Position);
      _windowsService.DialogWindowController.Closed += buttonType =>
      {
        if (buttonType != WindowButtonType.Positive)
          return;

        // Calls the base Close so this class's override does not also report a Close action before
        // the teleport.
        base.Close(false);
        OnClosed(RentedChunksListWindowActionType.TeleportToChunk, rentedChunk.Position);
      };
    }

    private void ViewOnRemoveRentClicked(List<IRentedChunk> rentedChunks, bool canBeUsed)
    {
      if (canBeUsed)
      {
        _positionsToRemove =
          rentedChunks.Select(x => x.Position).ToList(); // so we won't use a view modal which may change
        SLogger.Log(SLogger.LogComponents.GUI, "Remove for: " + _positionsToRemove);
        // A single chunk gets a dialog naming its X and Z coordinates, and several get one dialog
        // for all of them. Both report the stored positions on a positive answer.
        if (_positionsToRemove.Count == 1)
        {
          _windowsService.DialogWindowController.Closed += RemoveExpiredChunksDialogOnClosed;
          _windowsService.DialogWindowController.ShowRemoveExpiredChunksDialog(_positionsToRemove[0].X,
                                                                               _positionsToRemove[0].Z);
        }
        else
        {
          _windowsService.DialogWindowController.Closed += RemoveExpiredChunksDialogOnClosed;
          _windowsService.DialogWindowController.ShowRemoveAllExpiredChunksDialog();
        }
      }
      else
      {
        _windowsService.MessageWindowController.ShowCantRemoveNonExpiredChunkMessage();
      }
    }

    private void ViewOnRenewRentClicked(IRentedChunk rentedChunk)
    {
      _position = rentedChunk.Position;
      _eventToBeFired = RentedChunksListWindowActionType.RenewChunkRent;
      SLogger.Log(SLogger.LogComponents.GUI, "RenewRent for: " + rentedChunk.Position);
      _totalPriceOfSelectedChunks = rentedChunk.DailyRentPrice;
      ShowSlider();
    }

    private void ViewOnRentAllClicked()
    {
      _eventToBeFired = RentedChunksListWindowActionType.RentAllClicked;
      _totalPriceOfSelectedChunks = _viewModel.TotalDailyRentPrice;
      ShowSlider();
    }

    /// <summary>
    /// Reports straight away, with no dialog or window close.
    /// </summary>
    private void ViewOnRentChunkButtonClicked()
    {
      OnClosed(RentedChunksListWindowActionType.RentChunkClicked);
    }

    private void OnClosed(RentedChunksListWindowActionType rentedChunksListWindowActionType,
                          List<Vector2i> chunkPositions = null,
                          int rentDays = 0,
                          long price = 0,
                          string title = null)
    {
      _closed?.Invoke(rentedChunksListWindowActionType, chunkPositions, rentDays, price, title);
    }

    /// <summary>
    /// Wraps one position in a new list so that listeners always receive a list.
    /// </summary>
    private void OnClosed(RentedChunksListWindowActionType rentedChunksListWindowActionType,
                          Vector2i chunkPosition,
                          int rentDays = 0,
                          long price = 0,
                          string title = null)
    {
      OnClosed(rentedChunksListWindowActionType, new List<Vector2i>
      {
        chunkPosition
      }, rentDays, price, title);
    }

    private void ShowSlider()
    {
      _windowsService.SliderWindowController.Closed += SliderWindowControllerOnClosed;
      // The slider runs from 1 to MaxChunkRentDays. The third argument is 1 in underground builds
      // and the maximum otherwise, and the stored daily price is passed last.
      _windowsService.SliderWindowController.Show(1,
                                                  _setupProtocolSettings.MaxChunkRentDays,
                                                  Constants.IsUndergroundBuild
                                                    ? 1
                                                    : _setupProtocolSettings.MaxChunkRentDays,
                                                  _totalPriceOfSelectedChunks);
    }
  }
}
