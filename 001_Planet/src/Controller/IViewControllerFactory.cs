/*
 * Declares the factory, extending the Uniject factory interface, that creates the game's view
 * controllers. These range from shared dialogs, input windows and spinners to store, options, chat
 * filter, media share, map, player list, rent and main menu screens. Each method returns its
 * controller typed by an interface, so callers depend on these interfaces and not on concrete
 * classes. Most methods take no arguments. The options and store methods take an optional game
 * type string that defaults to null, while the players list takes a required type string and the
 * user info window a required game type.
 */
using Planet.Controller.MainMenu.MapSelect;
using Planet.Controller.MultipleInputWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Options;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;
using Planet.Controller.Shared.ControlsHelp;
using Planet.Controller.Store;
using Planet.Controller.Game.HUD;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.UserInfoWindow;
using Planet.Controller.Game.HUD.FilterChatWindow;
using Planet.Controller.Store.SkinList;
using Planet.Controller.OnlineHelp;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.RentChunk;
using Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Controller.Game.Survival;
using Planet.Controller.MainMenu.Comics;

namespace Planet.Controller
{
  public interface IViewControllerFactory : Uniject.IFactory
  {
    IAdsToolsController CreateAdsToolsController();

    IChatInputWindowController CreateChatInputWindowController();

    IComicsController CreateComicsController();

    IDialogCheckboxWindowController CreateDialogCheckboxWindowController();

    IDialogWindowController CreateDialogWindowController();

    IDieWindowController CreateDieWindowController();

    IFilterChatWindowController CreateFilterChatWindowController();

    IFPSController CreateFPSController();

    /// <summary>
    /// The friendship controller is reached through its namespace rather than a using directive.
    /// </summary>
    Friendship.IFriendshipController CreateFriendshipController();

    IGameModeController CreateGameModeController();

    IInputWindowController CreateInputWindowController();

    IMainMenuController CreateMainMenuController();

    IMapSelectController CreateMapSelectController();

    /// <summary>
    /// Returns the map window controller interface.
    /// </summary>
    IMapWindowController CreateMapViewController();

    IMediaShareController CreateMediaShareController();

    IMessageWindowController CreateMessageWindowController();

    IMultipleInputWindowController CreateMultipleInputWindowController();

    IOnlineHelpController CreateOnlineHelpController();

    /// <summary>
    /// gameType defaults to null, as in CreateStoreController.
    /// </summary>
    IOptionsController CreateOptionsController(string gameType = null);

    /// <summary>
    /// The type string is required here, unlike the optional gameType of the options and store
    /// methods.
    /// </summary>
    IPlayersListWindowController CreatePlayersListViewController(string type);

    IRentChunkController CreateRentChunkController();

    IRentedChunksListWindowController CreateRentedChunksListWindowController();

    IReportProblemWindowController CreateReportProblemWindowController();

    IScreenshotWindowController CreateScreenshotWindowController();

    ISkinListController CreateSkinListController();

    ISliderWindowController CreateSliderWindowController();

    ISpinnerController CreateSpinnerController();

    IStoreController CreateStoreController(string gameType = null);

    IThreeButtonsDialogWindowController CreateThreeButtonsDialogWindowController();

    IControlsHelpController CreateControlsHelpController();

    /// <summary>
    /// gameType has no default here, unlike in the options and store methods.
    /// </summary>
    IUserInfoWindowController CreateUserInfoWindowController(string gameType);
  }
}
