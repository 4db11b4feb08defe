/*
 * Hands out the game's UI controllers through a Ninject kernel. Each Create method asks the kernel
 * for one type and returns what it resolves, so the concrete class and its lifetime come from the
 * kernel's bindings, not from this class. Four methods take a game-type string and, for matching
 * values, ask for a concrete creative or survival class instead of the interface. They compare
 * that string against the two constants below.
 */
using Ninject;
using Planet.Controller.Friendship;
using Planet.Controller.Game.HUD.FilterChatWindow;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.RentChunk;
using Planet.Controller.Game.Survival;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Game.Windows.UserInfoWindow;
using Planet.Controller.MainMenu.Comics;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.MainMenu.MapSelect;
using Planet.Controller.MultipleInputWindow;
using Planet.Controller.OnlineHelp;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.ControlsHelp;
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
using Planet.Controller.Store;
using Planet.Controller.Store.SkinList;
using Uniject;

namespace Planet.Controller
{
    /// <summary>
    /// Resolves every window, dialog and HUD widget controller from the kernel; whether a call
    /// makes a new controller or hands out a shared one is the binding's choice. Release (from the
    /// base) releases a controller and everything it owns.
    /// </summary>
    public class ViewControllerFactory : Factory, IViewControllerFactory
    {
        /// <summary>
        /// These are compared with C# string equality, which is ordinal and case-sensitive.
        /// "Survival", " survival" and null match neither constant and fall to the plain
        /// controller.
        /// </summary>
        private const string CreativeGameType = "creative";
        private const string SurvivalGameType = "survival";

        /// <summary>
        /// Keeps no state of its own. The kernel goes to the base Factory, and every method below
        /// resolves through the Kernel member it inherits.
        /// </summary>
        public ViewControllerFactory(IKernel kernel)
            : base(kernel)
        {
        }

        public IAdsToolsController CreateAdsToolsController()
        {
            // Ninject throws an ActivationException when the requested interface has no binding.
            // So the kernel must bind each interface asked for here and below before its Create
            // method is called.
            return Kernel.Get<IAdsToolsController>();
        }

        public IChatInputWindowController CreateChatInputWindowController()
        {
            return Kernel.Get<IChatInputWindowController>();
        }

        public IComicsController CreateComicsController()
        {
            return Kernel.Get<IComicsController>();
        }

        public IDialogCheckboxWindowController CreateDialogCheckboxWindowController()
        {
            return Kernel.Get<IDialogCheckboxWindowController>();
        }

        public IDialogWindowController CreateDialogWindowController()
        {
            return Kernel.Get<IDialogWindowController>();
        }

        public IDieWindowController CreateDieWindowController()
        {
            return Kernel.Get<IDieWindowController>();
        }

        public IFilterChatWindowController CreateFilterChatWindowController()
        {
            return Kernel.Get<IFilterChatWindowController>();
        }

        public IFPSController CreateFPSController()
        {
            return Kernel.Get<IFPSController>();
        }

        public IFriendshipController CreateFriendshipController()
        {
            return Kernel.Get<IFriendshipController>();
        }

        public IGameModeController CreateGameModeController()
        {
            return Kernel.Get<IGameModeController>();
        }

        public IInputWindowController CreateInputWindowController()
        {
            return Kernel.Get<IInputWindowController>();
        }

        public IMainMenuController CreateMainMenuController()
        {
            return Kernel.Get<IMainMenuController>();
        }

        public IMapSelectController CreateMapSelectController()
        {
            return Kernel.Get<IMapSelectController>();
        }

        /// <summary>
        /// Resolves IMapWindowController, although the method name speaks of a view controller.
        /// Callers reach the map window through this name.
        /// </summary>
        public IMapWindowController CreateMapViewController()
        {
            return Kernel.Get<IMapWindowController>();
        }

        public IMediaShareController CreateMediaShareController()
        {
            return Kernel.Get<IMediaShareController>();
        }

        public IMessageWindowController CreateMessageWindowController()
        {
            return Kernel.Get<IMessageWindowController>();
        }

        public IMultipleInputWindowController CreateMultipleInputWindowController()
        {
            return Kernel.Get<IMultipleInputWindowController>();
        }

        public IOnlineHelpController CreateOnlineHelpController()
        {
            return Kernel.Get<IOnlineHelpController>();
        }

        /// <summary>
        /// Each game type has its own options screen: "creative" and "survival" get theirs, and
        /// any other value (the main menu passes none) the plain one.
        /// </summary>
        public IOptionsController CreateOptionsController(string gameType = null)
        {
            // A null gameType matches no case label and reaches default, so calling
            // CreateOptionsController() with no argument gives the plain options. The creative and
            // survival branches request concrete classes. Their lifetime therefore follows those
            // classes' own bindings, or Ninject's default self-binding of a concrete type, not the
            // IOptionsController binding.
            switch (gameType)
            {
                case CreativeGameType:
                    return Kernel.Get<CreativeOptionsController>();
                case SurvivalGameType:
                    return Kernel.Get<SurvivalOptionsController>();
                default:
                    return Kernel.Get<IOptionsController>();
            }
        }

        /// <summary>
        /// Survival lists its players with their survival details; every other type gets the
        /// plain list.
        /// </summary>
        public IPlayersListWindowController CreatePlayersListViewController(string type)
        {
            // Unlike the options and store methods, type has no default value, and only survival
            // is singled out. "creative", null and every other value all get the plain list.
            if (type == SurvivalGameType)
            {
                return Kernel.Get<SurvivalPlayersListWindowController>();
            }

            return Kernel.Get<IPlayersListWindowController>();
        }

        public IRentChunkController CreateRentChunkController()
        {
            return Kernel.Get<IRentChunkController>();
        }

        public IRentedChunksListWindowController CreateRentedChunksListWindowController()
        {
            return Kernel.Get<IRentedChunksListWindowController>();
        }

        public IReportProblemWindowController CreateReportProblemWindowController()
        {
            return Kernel.Get<IReportProblemWindowController>();
        }

        public IScreenshotWindowController CreateScreenshotWindowController()
        {
            return Kernel.Get<IScreenshotWindowController>();
        }

        public ISkinListController CreateSkinListController()
        {
            return Kernel.Get<ISkinListController>();
        }

        public ISliderWindowController CreateSliderWindowController()
        {
            return Kernel.Get<ISliderWindowController>();
        }

        public ISpinnerController CreateSpinnerController()
        {
            return Kernel.Get<ISpinnerController>();
        }

        /// <summary>
        /// Creative and survival each have their own store; the main menu the plain one.
        /// </summary>
        public IStoreController CreateStoreController(string gameType = null)
        {
            // Same dispatch as CreateOptionsController. For example, "survival" resolves
            // SurvivalStoreController, while "Creative" with a capital C misses both cases and
            // resolves IStoreController.
            switch (gameType)
            {
                case CreativeGameType:
                    return Kernel.Get<CreativeStoreController>();
                case SurvivalGameType:
                    return Kernel.Get<SurvivalStoreController>();
                default:
                    return Kernel.Get<IStoreController>();
            }
        }

        public IThreeButtonsDialogWindowController CreateThreeButtonsDialogWindowController()
        {
            return Kernel.Get<IThreeButtonsDialogWindowController>();
        }

        public IControlsHelpController CreateControlsHelpController()
        {
            return Kernel.Get<IControlsHelpController>();
        }

        /// <summary>
        /// Survival shows its own user info window; every other type the plain one.
        /// </summary>
        public IUserInfoWindowController CreateUserInfoWindowController(string gameType)
        {
            // Only survival gets a concrete class here. "creative" resolves the plain
            // IUserInfoWindowController, just as null does.
            if (gameType == SurvivalGameType)
            {
                return Kernel.Get<SurvivalUserInfoWindowController>();
            }

            return Kernel.Get<IUserInfoWindowController>();
        }
    }
}
