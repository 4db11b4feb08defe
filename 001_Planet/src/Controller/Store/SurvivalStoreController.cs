/*
 * Builds a store controller from the shared StoreController, forwarding all dependencies unchanged
 * and then switching on ShowTeleportScroll, the one setting in which it departs from its base.
 */
using Planet.Controller.Audio;
using Planet.Controller.Network;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.Controller.Store.SkinList;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Store;
using Planet.View.Store.RewardItem;
using Planet.View.Store.StoreItem;

namespace Planet.Controller.Store
{
  /// <summary>
  /// The survival store: it also lists the teleport scrolls, with the count the player holds.
  /// </summary>
  internal class SurvivalStoreController : StoreController
  {
    /// <summary>
    /// Takes the same parameters as CreativeStoreController and hands each to StoreController in
    /// the order received, so a change to the base constructor's signature must be made here too.
    /// </summary>
    public SurvivalStoreController(IStoreView view, IViewStack viewStack, IStoreService storeService, IAccount account,
      IPoolableFactory<IStoreItemView> storeItemFactory, ISpinnerController spinnerController,
      IBuyStoreItemWindowController buyStoreItemWindowController, IWindowsService windowsService,
      ISkinListController skinListController, ISkinService skinService,
      IBuyQuantitativeStoreItemWindowController buyQuantitativeStoreItemWindowController,
      IConnectionService connectionService, IAudioController audioController, IAdsToolsController adsToolsController,
      IPoolableFactory<IRewardStoreItemView> rewardStoreItemFactory)
      : base(view, viewStack, storeService, account, storeItemFactory, spinnerController, buyStoreItemWindowController,
        windowsService, skinListController, skinService, buyQuantitativeStoreItemWindowController, connectionService,
        audioController, adsToolsController, rewardStoreItemFactory)
    {
      // Runs after StoreController's constructor, so the base constructor itself works with the
      // flag's prior value; only this flag sets this store apart from the creative one, which sets
      // ShowRentChunkButton instead.
      ShowTeleportScroll = true;
    }
  }
}
