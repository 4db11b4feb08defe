/*
 * Options screen for the creative mode. It turns off the tutorial toggle and shows the chunk rent
 * group only when the map is rentable. It also uses a store controller created with the "creative"
 * key.
 */
using Planet.Controller.Audio;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Store;
using Planet.Model.Options;
using Planet.Service.Friendship;
using Planet.Service.Mail;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.Tools;
using Planet.View;
using Planet.View.Shared.Options;

namespace Planet.Controller.Shared.Options
{
    internal class CreativeOptionsController : OptionsController
    {
        public CreativeOptionsController(IViewStack viewStack, IOptionsView view, IWindowsService windowsService, IOptionsService optionsService, ISetupProtocolSettings setupProtocolSettings, IViewControllerFactory viewControllerFactory, IAudioController audioController, IAdsToolsController adsToolsController, IMailService mailService, IFriendshipService friendshipService)
            : base(viewStack, view, windowsService, optionsService, setupProtocolSettings, viewControllerFactory, audioController, adsToolsController, mailService, friendshipService)
        {
            view.SetEnableTutorialState(false);
            // The chunk rent group is visible only when the protocol settings mark the map as
            // rentable.
            view.SetChunkRentGroupState(setupProtocolSettings.IsMapRentable);
        }

        /// <summary>
        /// Created on first access and kept in the backing field, so the factory is called only
        /// while that field is still null.
        /// </summary>
        protected override IStoreController StoreController => StoreControllerBackingField ?? (StoreControllerBackingField = ViewControllerFactory.CreateStoreController(@"creative"));
    }
}
