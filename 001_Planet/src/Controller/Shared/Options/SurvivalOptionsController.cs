using Planet.Controller.Audio;
using Planet.Controller.Shared.AdsTools;
using Planet.Service.Friendship;
using Planet.Service.Mail;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.Controller.Store;
using Planet.Model.Options;
using Planet.View;
using Planet.View.Shared.Options;

namespace Planet.Controller.Shared.Options
{
    /// <summary>
    /// Represents the options controller
    /// </summary>
    internal class SurvivalOptionsController : OptionsController
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SurvivalOptionsController"/> class
        /// </summary>
        /// <param name="viewStack">The view stack object</param>
        /// <param name="view">The view object</param>
        /// <param name="windowsService">The windows service object</param>
        /// <param name="optionsService">The options service object</param>
        /// <param name="setupProtocolSettings">The server protocol setup settings</param>
        /// <param name="viewControllerFactory">The view controller factory object</param>
        /// <param name="audioController">The audio controller object</param>
        /// <param name="adsToolsController">The ads tools controller object</param>
        /// <param name="mailService">The mail service object</param>
        /// <param name="friendshipService">The friendship service object</param>
        public SurvivalOptionsController(IViewStack viewStack, IOptionsView view, IWindowsService windowsService, IOptionsService optionsService, ISetupProtocolSettings setupProtocolSettings, 
            IViewControllerFactory viewControllerFactory, IAudioController audioController, IAdsToolsController adsToolsController, IMailService mailService, IFriendshipService friendshipService) 
            : base(viewStack, view, windowsService, optionsService, setupProtocolSettings, viewControllerFactory, audioController, adsToolsController, mailService, friendshipService)
        {
            // The survival options screen never offers the chunk rent group, so it is turned off
            // once at construction.
            view.SetChunkRentGroupState(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The store controller
        /// </summary>
        protected override IStoreController StoreController
        {
            get
            {
                // The store controller is created on first access and cached, so every later
                // access returns the same "survival" store instance.
                return StoreControllerBackingField ?? (StoreControllerBackingField = ViewControllerFactory.CreateStoreController("survival"));
            }
        }

        #endregion
    }
}
