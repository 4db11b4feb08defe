/*
 * Runs the options screen by turning view events into writes on the options model. Each applied
 * write ends in Changed, which adds the item to a flag set, saves, and redraws the items. Items
 * that need more input (nickname, average FPS interval, restore defaults, the parental items) open
 * a window and attach a close handler. That handler detaches itself first, then validates and
 * applies the input. A nickname is only requested from the server and lands when
 * ProcessEventService reports success. The skin item opens a skin list that can hand off to the
 * store and reopen after it.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.Controller.Audio;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Store;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.Friendship;
using Planet.Service.Mail;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.View;
using Planet.View.Shared.Options;
using protocol;
using Uniject.Interface;

namespace Planet.Controller.Shared.Options
{
    /// <summary>
    /// The options screen: each click on a switch flips its option, each slider sets its own,
    /// and every change is kept at once through the options service. Closed passes every item
    /// changed while the screen was open (the game applies them) and whether it was opened in a
    /// game. The parental control guards its own items behind the parent's password.
    /// </summary>
    public class OptionsController : InteractableViewController, IOptionsController
    {
        /// <summary>
        /// Kept as the typed view; the same object is also handed to the base class as its view.
        /// </summary>
        protected readonly IOptionsView OptionsView;
        protected readonly IWindowsService WindowsService;
        protected readonly IOptionsService OptionsService;
        protected readonly ISetupProtocolSettings SetupProtocolSettings;
        protected readonly IViewControllerFactory ViewControllerFactory;
        protected readonly IAudioController AudioController;
        protected readonly IMailService MailService;
        protected readonly IFriendshipService FriendshipService;

        /// <summary>
        /// Stays null until StoreController is first read; Release returns the store only if this
        /// field was filled.
        /// </summary>
        protected IStoreController StoreControllerBackingField;

        /// <summary>
        /// Filled on the first Skin click; Release returns it only when it exists.
        /// </summary>
        private ISkinListController _skinListController;
        /// <summary>
        /// Flag set built with |= in Changed and reset to None by every Show. For example, clicking
        /// EnableClouds and then moving FieldOfView leaves EnableClouds | FieldOfView for Closed.
        /// </summary>
        private OptionsItemType _changedItems;
        /// <summary>
        /// Set by Show; reused by every redraw through InitializeOptionsItem and passed to Closed.
        /// </summary>
        private bool _inGame;
        /// <summary>
        /// True only between the skin list sending the player to the store and that store closing.
        /// This way StoreControllerOnClosed reopens the skin list only for a store opened from
        /// here.
        /// </summary>
        private bool _skinListWasShown;
        /// <summary>
        /// The store item the skin list handed over, given back to it when the store closes, then
        /// cleared.
        /// </summary>
        private IExchangeStoreItem _skinListExchangeStoreItem;
        /// <summary>
        /// Which parental item the password prompt is guarding. It is set before the prompt opens
        /// and read when the prompt closes.
        /// </summary>
        private OptionsItemType _itemBehindPassword;
        /// <summary>
        /// The e-mail just typed. It is held until SendNewPassword succeeds, so the stored e-mail
        /// changes only together with a new password.
        /// </summary>
        private string _newParentalEmail;
        /// <summary>
        /// Backing field for ProcessEventService; its setter moves the nickname handlers.
        /// </summary>
        private IProcessEventService _processEventService;

        public OptionsController(IViewStack viewStack, IOptionsView view, IWindowsService windowsService, IOptionsService optionsService, ISetupProtocolSettings setupProtocolSettings,
            IViewControllerFactory viewControllerFactory, IAudioController audioController, IAdsToolsController adsToolsController, IMailService mailService, IFriendshipService friendshipService)
            : base(viewStack, adsToolsController, view)
        {
            OptionsView = view;
            WindowsService = windowsService;
            OptionsService = optionsService;
            SetupProtocolSettings = setupProtocolSettings;
            ViewControllerFactory = viewControllerFactory;
            AudioController = audioController;
            MailService = mailService;
            FriendshipService = friendshipService;

            OptionsView.Initialize(OptionsItemType.All);
            // The view is the program's one: each screen starts from all of it, and a game type's
            // screen then turns off its own parts.
            OptionsView.SetEnableTutorialState(true);
            OptionsView.SetChunkRentGroupState(true);
            // Release detaches these four handlers; the nickname events are attached through the
            // ProcessEventService setter instead.
            OptionsView.ClickableOptionsItemClicked += ViewOnClickableOptionsItemClicked;
            OptionsView.SliderOptionsItemChanged += ViewOnSliderOptionsItemChanged;
            OptionsView.NamedValuesSliderOptionsItemChanged += ViewOnNamedValuesSliderOptionsItemChanged;
            // A skin change reported by the service only redraws the items; it is not added to the
            // changed flags.
            OptionsService.ChangeSkinSucceeded += OptionsServiceOnChangeSkinSucceeded;
        }

        /// <summary>
        /// Hides the base class's Closed with one carrying the changed items and the in-game flag;
        /// OnClosed raises it after saving.
        /// </summary>
        public new event Action<OptionsItemType, bool> Closed;

        /// <summary>
        /// The server's answers to a nickname change made from this screen.
        /// </summary>
        [Inject]
        public IProcessEventService ProcessEventService
        {
            get { return _processEventService; }
            set
            {
                // Detaching from the old service first means an injection never doubles the
                // handlers. Release setting null only detaches.
                if (_processEventService != null)
                {
                    _processEventService.ChangeNicknameSucceeded -= ProcessEventServiceOnChangeNicknameSucceeded;
                    _processEventService.ChangeNicknameFailed -= ProcessEventServiceOnChangeNicknameFailed;
                }

                _processEventService = value;
                if (_processEventService != null)
                {
                    _processEventService.ChangeNicknameSucceeded += ProcessEventServiceOnChangeNicknameSucceeded;
                    _processEventService.ChangeNicknameFailed += ProcessEventServiceOnChangeNicknameFailed;
                }
            }
        }

        /// <summary>
        /// Where a nickname change from this screen is sent.
        /// </summary>
        [Inject]
        public IProcessActionService ProcessActionService { get; set; }

        /// <summary>
        /// The store a skin purchase goes to; each game type opens its own.
        /// </summary>
        protected virtual IStoreController StoreController
        {
            // A subclass overriding this getter bypasses the cache, and Release then returns its
            // store only if the subclass fills StoreControllerBackingField itself.
            get { return StoreControllerBackingField ?? (StoreControllerBackingField = ViewControllerFactory.CreateStoreController()); }
        }

        /// <summary>
        /// The options the screen writes; the service hands them out read-only.
        /// </summary>
        protected IEditableOptions EditableOptions
        {
            // Read on each use, so writes reach whatever object the service holds now; the cast
            // throws InvalidCastException if that object is not IEditableOptions.
            get { return (IEditableOptions)OptionsService.Options; }
        }

        private ISkinListController SkinListController
        {
            get { return _skinListController ?? (_skinListController = ViewControllerFactory.CreateSkinListController()); }
        }

        public void Show(bool inGame)
        {
            // Each opening starts a fresh change set, so Closed reports only what changed during
            // this opening.
            _inGame = inGame;
            _changedItems = OptionsItemType.None;
            // Draws every item from the current option values for the in-game or main-menu case.
            OptionsView.InitializeOptionsItem(inGame);
            OptionsView.ShowGroupButtons();
            if (inGame)
            {
                OptionsView.DisableBackground();
            }
            else
            {
                OptionsView.EnableBackground();
            }

            ShowView();
        }

        /// <summary>
        /// Opens the screen and acts at once as if the item had been clicked (e.g. the nickname
        /// input).
        /// </summary>
        public void Show(bool inGame, OptionsItemType option)
        {
            // The shown screen's state must exist before the click, since the click may redraw or
            // call Changed with _inGame.
            Show(inGame);
            // Goes through the click handler, so the button sound plays. A toggle item passed here
            // is flipped and saved, not only shown.
            ViewOnClickableOptionsItemClicked(option);
        }

        public void ShowAndHighlightItem(OptionsItemType itemType, bool inGame = false)
        {
            // Unlike ShowAndSelectGroup, this defaults to the main-menu case (inGame false).
            Show(inGame);
            OptionsView.HighlightItem(itemType);
        }

        public void ShowAndSelectGroup(OptionsGroupType groupType, bool inGame = true)
        {
            // Defaults to the in-game case, unlike ShowAndHighlightItem.
            Show(inGame);
            OptionsView.SelectGroup(groupType);
        }

        public override IList<IReleasable> Release()
        {
            OptionsView.ClickableOptionsItemClicked -= ViewOnClickableOptionsItemClicked;
            OptionsView.SliderOptionsItemChanged -= ViewOnSliderOptionsItemChanged;
            OptionsView.NamedValuesSliderOptionsItemChanged -= ViewOnNamedValuesSliderOptionsItemChanged;
            OptionsService.ChangeSkinSucceeded -= OptionsServiceOnChangeSkinSucceeded;
            // Uses the setter, which detaches both nickname handlers from the injected service.
            ProcessEventService = null;
            // Drops all subscribers, so a later close raises nothing to them.
            Closed = null;

            // The options view is the program's one, shared by the main menu's and each game's screen.
            var releasables = base.Release();
            // Checks the fields rather than the properties, because reading the properties would
            // create a controller only to release it.
            if (StoreControllerBackingField != null)
            {
                releasables.Add(StoreControllerBackingField);
            }

            if (_skinListController != null)
            {
                releasables.Add(_skinListController);
            }

            return releasables;
        }

        protected override void OnClosed()
        {
            // Saving before raising Closed means the stored options already hold every change when
            // listeners run.
            OptionsService.Save();
            base.OnClosed();
            // Copied to a local so the null check and the call use the same delegate.
            var handler = Closed;
            if (handler != null)
            {
                handler(_changedItems, _inGame);
            }
        }

        /// <summary>
        /// Keeps the change, notes it for Closed and shows the new value.
        /// </summary>
        protected void Changed(OptionsItemType itemType)
        {
            // Flags accumulate; repeating an item leaves the set unchanged.
            _changedItems |= itemType;
            // Every single change is saved at once, not only when the screen closes.
            OptionsService.Save();
            // Redraws all items, which also shows values set indirectly, e.g. both volumes from
            // the sound toggle.
            OptionsView.InitializeOptionsItem(_inGame);
        }

        private void ViewOnClickableOptionsItemClicked(OptionsItemType itemType)
        {
            // Plays for every click, including items that end up changing nothing.
            AudioController.PlayButtonClick();
            var options = OptionsService.Options;
            // Cases ending in break are applied here and reach Changed below. Cases that return
            // either open a window whose handler calls Changed later, or change nothing.
            switch (itemType)
            {
                case OptionsItemType.Nickname:
                    ShowNicknameInput();
                    return;
                case OptionsItemType.Skin:
                    SkinListController.Closed += SkinListControllerOnClosed;
                    SkinListController.Show(true);
                    return;
                case OptionsItemType.EnableSound:
                    // Sound and music switch together. If IsSoundEnabled is true, both become 0
                    // and the audio controller is disabled; otherwise both become 1 and it is
                    // enabled.
                    var volume = options.IsSoundEnabled ? 0f : 1f;
                    EditableOptions.SetSoundVolume(volume);
                    EditableOptions.SetMusicVolume(volume);
                    AudioController.Enabled = volume > 0f;
                    break;
                case OptionsItemType.DisableNight:
                    EditableOptions.SetDisableNight(!options.DisableNight);
                    break;
                case OptionsItemType.EnableClouds:
                    EditableOptions.SetEnableClouds(!options.EnableClouds);
                    break;
                case OptionsItemType.EnableFPS:
                    EditableOptions.SetEnableFPS(!options.EnableFPS);
                    break;
                case OptionsItemType.InvertYAxis:
                    EditableOptions.SetInvertYAxis(!options.InvertYAxis);
                    break;
                case OptionsItemType.EnableAutoJump:
                    EditableOptions.SetAutoJump(!options.AutoJump);
                    break;
                case OptionsItemType.SplitControls:
                    EditableOptions.SetIsSplitControlMode(!options.IsSplitControlMode);
                    break;
                case OptionsItemType.HorizontalMovementMode:
                    EditableOptions.SetHorizontalMovementMode(!options.HorizontalMovementMode);
                    break;
                case OptionsItemType.HideMovePad:
                    EditableOptions.SetHideMovePad(!options.HideMovePad);
                    break;
                case OptionsItemType.EnableTutorial:
                    // Set through the service's own setter, like the two chunk options further
                    // down and in RestoreDefaults.
                    OptionsService.SetTutorialEnabled(!options.TutorialEnabled);
                    break;
                case OptionsItemType.DefaultTexture:
                    // Texture items set a pack rather than toggle, so clicking the current pack
                    // still saves and counts as changed.
                    EditableOptions.SetTexturePack(TexturePack.Default);
                    break;
                case OptionsItemType.MedievalTexture:
                    EditableOptions.SetTexturePack(TexturePack.Medieval);
                    break;
                case OptionsItemType.ModernTexture:
                    EditableOptions.SetTexturePack(TexturePack.Modern);
                    break;
                case OptionsItemType.TechnologyTexture:
                    EditableOptions.SetTexturePack(TexturePack.Technology);
                    break;
                case OptionsItemType.TronTexture:
                    EditableOptions.SetTexturePack(TexturePack.Tron);
                    break;
                case OptionsItemType.EnableNotifications:
                    EditableOptions.SetIsNotificationEnabled(!options.IsNotificationEnabled);
                    break;
                case OptionsItemType.ShowClosestAvailableChunkAlert:
                    OptionsService.SetClosestAvailableChunkAlertShow(!options.ClosestAvailableChunkAlertShow);
                    break;
                case OptionsItemType.EnableAutoHighlightMyChunks:
                    OptionsService.SetEnableAutoHighlightMyChunks(!options.EnableAutoHighlightMyChunks);
                    break;
                case OptionsItemType.EnableThirdPersonCamera:
                    EditableOptions.SetEnableThirdPersonCamera(!options.EnableThirdPersonCamera);
                    break;
                case OptionsItemType.FancyGraphics:
                    EditableOptions.SetFancyGraphics(!options.FancyGraphics);
                    break;
                case OptionsItemType.AverageFPSInterval:
                    // The handler is attached before the window shows so its close is always seen;
                    // the handler detaches itself.
                    WindowsService.InputWindowController.Closed += AverageFPSIntervalInputOnClosed;
                    WindowsService.InputWindowController.ShowAverageFPSIntervalInput();
                    return;
                case OptionsItemType.RestoreDefaults:
                    WindowsService.DialogWindowController.Closed += RestoreDefaultsDialogOnClosed;
                    WindowsService.DialogWindowController.ShowOptionsRestoreDefaultsDialogWindow();
                    return;
                case OptionsItemType.ParentalControl:
                // All four share one path: with no parental password set only EnableChat toggles
                // freely, and otherwise each asks for the password.
                case OptionsItemType.Email:
                case OptionsItemType.Password:
                case OptionsItemType.EnableChat:
                    ProcessParentalControlItem(itemType);
                    return;
                // Unknown items change nothing, though the click sound has already played.
                default:
                    return;
            }

            Changed(itemType);
        }

        private void ViewOnSliderOptionsItemChanged(OptionsItemType itemType, float value)
        {
            var options = OptionsService.Options;
            switch (itemType)
            {
                case OptionsItemType.ViewDistance:
                    // The slider value is scaled onto the radius range and rounded. If
                    // MinChunkletRadius were 2 and MaxChunkletRadius 10, then 0.5 gives 2 +
                    // Round(4) = 6. Math.Round rounds halves to even, so 2.5 gives 2. The upper
                    // bound comes from the options, not from Constants.
                    var radius = Constants.MinChunkletRadius + (int)Math.Round(value * (options.MaxChunkletRadius - Constants.MinChunkletRadius));
                    // Slider moves that land on the same whole radius are dropped, so there is no
                    // save or redraw.
                    if (radius == options.ChunkletLookRadius)
                    {
                        return;
                    }

                    OptionsService.SetChunkletLookRadius(radius);
                    break;
                case OptionsItemType.DarkAreaBrightness:
                    // A float comparison with a tolerance, so tiny slider jitter does not save.
                    if (Math.Abs(value - options.DarkAreaBrightness) < Constants.EpsilonFloat)
                    {
                        return;
                    }

                    EditableOptions.SetDarkAreaBrightness(value);
                    break;
                case OptionsItemType.FieldOfView:
                    // Same scaling as the view distance, but both bounds come from Constants.
                    var fieldOfView = Constants.MinFieldOfView + (int)Math.Round(value * (Constants.MaxFieldOfView - Constants.MinFieldOfView));
                    if (fieldOfView == options.FieldOfView)
                    {
                        return;
                    }

                    EditableOptions.SetFieldOfView(fieldOfView);
                    break;
                default:
                    return;
            }

            Changed(itemType);
        }

        /// <summary>
        /// The index picks one of the named values of the item's slider.
        /// </summary>
        private void ViewOnNamedValuesSliderOptionsItemChanged(OptionsItemType itemType, int index)
        {
            switch (itemType)
            {
                case OptionsItemType.HighlightRentedChunks:
                    // The index picks the key at that position of the value table; the key, not
                    // its displayed name, is stored.
                    var seconds = Constants.AutoHideRentedChunksOptionValues.Keys[index];
                    if (seconds == OptionsService.Options.HighlightRentedChunks)
                    {
                        return;
                    }

                    OptionsService.SetHighlightRentedChunks(seconds);
                    break;
                case OptionsItemType.ThirdPersonCameraDistance:
                    var distance = Constants.ThirdCameraDistanceValues.Keys[index];
                    if (distance == OptionsService.Options.ThirdPersonCameraDistance)
                    {
                        return;
                    }

                    EditableOptions.SetThirdPersonCameraDistance(distance);
                    break;
                default:
                    return;
            }

            Changed(itemType);
        }

        private void ShowNicknameInput()
        {
            WindowsService.InputWindowController.Closed += NicknameInputOnClosed;
            // The input starts from the current nickname and is limited to the server's maximum
            // length.
            WindowsService.InputWindowController.ShowNicknameInput(OptionsService.Options.Nickname, SetupProtocolSettings.MaxNicknameLength, null, false);
        }

        /// <summary>
        /// A new nickname of a length the server takes is sent; the server's answer changes it.
        /// </summary>
        private void NicknameInputOnClosed(WindowButtonType windowButtonType, string nickname)
        {
            // Detached first so this handler runs once per input window, whichever way it returns.
            WindowsService.InputWindowController.Closed -= NicknameInputOnClosed;
            // Cancel or a missing text leaves everything unchanged.
            if (windowButtonType != WindowButtonType.Positive || nickname == null)
            {
                return;
            }

            // Compared after trimming, so "  Bob " against a current "Bob" sends nothing.
            nickname = nickname.Trim();
            if (nickname == OptionsService.Options.Nickname)
            {
                return;
            }

            // An empty name gets its own message before the length check would reject it.
            if (nickname.Length == 0)
            {
                WindowsService.MessageWindowController.ShowEmptyNameErrorMessage();
                return;
            }

            // Both bounds are inclusive. With a minimum of 3 and a maximum of 16, lengths 3 and 16
            // pass and 2 is rejected.
            if (nickname.Length < SetupProtocolSettings.MinNicknameLength || nickname.Length > SetupProtocolSettings.MaxNicknameLength)
            {
                WindowsService.MessageWindowController.ShowInvalidUsernameLengthErrorMessage();
                return;
            }

            // Only a request is sent; the option changes in
            // ProcessEventServiceOnChangeNicknameSucceeded. Without an injected action service
            // nothing happens.
            if (ProcessActionService != null)
            {
                ProcessActionService.ChangeNicknameAction(nickname);
            }
        }

        private void ProcessEventServiceOnChangeNicknameSucceeded(string nickname)
        {
            // Runs for every success the injected service reports while subscribed, from injection
            // until Release, even if the screen is not open.
            EditableOptions.SetNickname(nickname);
            Changed(OptionsItemType.Nickname);
        }

        private void ProcessEventServiceOnChangeNicknameFailed(ActionError actionError)
        {
            // Duplicate names and bad words get their own messages; any other error shows the
            // generic invalid-nickname message.
            switch (actionError)
            {
                case ActionError.DUPLICATE_NICKNAME:
                    WindowsService.MessageWindowController.ShowNicknameAlreadyInUseErrorMessage();
                    break;
                case ActionError.BAD_WORD:
                    WindowsService.MessageWindowController.ShowBadWordErrorMessage();
                    break;
                default:
                    WindowsService.MessageWindowController.ShowInvalidNicknameErrorMessage();
                    break;
            }
        }

        private void OptionsServiceOnChangeSkinSucceeded()
        {
            // Only a redraw, so a skin change never appears in the flags passed to Closed.
            OptionsView.InitializeOptionsItem(_inGame);
        }

        /// <summary>
        /// As in the main menu: the skin list may send the player to the store for coins, and
        /// comes back when the store closes.
        /// </summary>
        private void SkinListControllerOnClosed(bool goToStore, IExchangeStoreItem exchangeStoreItem)
        {
            // Closing without the store ends this skin-list visit. The handler is detached so the
            // next Skin click attaches it once again.
            if (!goToStore)
            {
                SkinListController.Closed -= SkinListControllerOnClosed;
                OptionsView.InitializeOptionsItem(_inGame);
                return;
            }

            // The skin-list handler stays attached here, because the list is reopened after the
            // store and its next close must still be handled.
            _skinListExchangeStoreItem = exchangeStoreItem;
            _skinListWasShown = true;
            StoreController.Closed += StoreControllerOnClosed;
            // A store item with a positive cost opens the store with that cost; otherwise the
            // plain purchase store opens.
            if (exchangeStoreItem != null && exchangeStoreItem.Cost > 0)
            {
                StoreController.Show(exchangeStoreItem.Cost);
            }
            else
            {
                StoreController.Show(StoreType.Purchase, 0, true);
            }
        }

        private void StoreControllerOnClosed(StoreControllerActionType storeControllerActionType)
        {
            // Detached first so each store opening from here is handled once.
            StoreController.Closed -= StoreControllerOnClosed;
            if (!_skinListWasShown)
            {
                return;
            }

            _skinListWasShown = false;
            // Reopens the skin list with the item it handed over; the field is then cleared for
            // the next visit.
            SkinListController.Show(_skinListExchangeStoreItem);
            _skinListExchangeStoreItem = null;
        }

        private void AverageFPSIntervalInputOnClosed(WindowButtonType windowButtonType, string text)
        {
            WindowsService.InputWindowController.Closed -= AverageFPSIntervalInputOnClosed;
            int interval;
            // Cancel, text that is not an integer (including null), or a negative number is
            // ignored. For example, "abc" and "-5" change nothing, while "0" is stored.
            if (windowButtonType != WindowButtonType.Positive || !int.TryParse(text, out interval) || interval < 0)
            {
                return;
            }

            EditableOptions.SetAverageFPSInterval(interval);
            Changed(OptionsItemType.AverageFPSInterval);
        }

        /// <summary>
        /// Every option of the screen goes back to its default; the account, the parental control
        /// and the game's own records stay.
        /// </summary>
        private void RestoreDefaultsDialogOnClosed(WindowButtonType windowButtonType)
        {
            WindowsService.DialogWindowController.Closed -= RestoreDefaultsDialogOnClosed;
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }

            // Defaults come from a freshly built options object, so that type's initial values
            // define them.
            IOptions defaults = new Model.Options.Options();
            var options = EditableOptions;
            options.SetSoundVolume(defaults.SoundVolume);
            options.SetMusicVolume(defaults.MusicVolume);
            options.SetDisableNight(defaults.DisableNight);
            options.SetEnableClouds(defaults.EnableClouds);
            options.SetEnableFPS(defaults.EnableFPS);
            options.SetInvertYAxis(defaults.InvertYAxis);
            options.SetAutoJump(defaults.AutoJump);
            options.SetIsSplitControlMode(defaults.IsSplitControlMode);
            options.SetHorizontalMovementMode(defaults.HorizontalMovementMode);
            options.SetHideMovePad(defaults.HideMovePad);
            options.SetTexturePack(defaults.TexturePack);
            options.SetIsNotificationEnabled(defaults.IsNotificationEnabled);
            options.SetEnableThirdPersonCamera(defaults.EnableThirdPersonCamera);
            options.SetThirdPersonCameraDistance(defaults.ThirdPersonCameraDistance);
            options.SetFancyGraphics(defaults.FancyGraphics);
            options.SetAverageFPSInterval(defaults.AverageFPSInterval);
            options.SetDarkAreaBrightness(defaults.DarkAreaBrightness);
            options.SetFieldOfView(defaults.FieldOfView);
            OptionsService.SetChunkletLookRadius(defaults.ChunkletLookRadius);
            OptionsService.SetClosestAvailableChunkAlertShow(defaults.ClosestAvailableChunkAlertShow);
            OptionsService.SetEnableAutoHighlightMyChunks(defaults.EnableAutoHighlightMyChunks);
            OptionsService.SetHighlightRentedChunks(defaults.HighlightRentedChunks);
            // Audio follows the restored volumes, as the sound toggle does.
            AudioController.Enabled = options.IsSoundEnabled;

            // Reports every item as changed, whatever its value was before.
            Changed(OptionsItemType.All);
        }

        /// <summary>
        /// With no parental control yet, clicking it asks for the parent's e-mail, where a new
        /// password is sent. Once it is on, the items behind it (turning it off, the e-mail, a new
        /// password, the chat) ask for that password first.
        /// </summary>
        private void ProcessParentalControlItem(OptionsItemType itemType)
        {
            var options = OptionsService.Options;
            // An empty or missing password means parental control is off; clearing it is how it
            // gets switched off.
            if (string.IsNullOrEmpty(options.ParentalControlPassword))
            {
                if (itemType == OptionsItemType.EnableChat)
                {
                    EditableOptions.SetEnableChat(!options.EnableChat);
                    Changed(itemType);
                    return;
                }

                // Whichever of ParentalControl, Email or Password was clicked, setup starts with
                // the parent's e-mail, then sends a password to it.
                _itemBehindPassword = OptionsItemType.ParentalControl;
                WindowsService.InputWindowController.Closed += NewEmailInputOnClosed;
                WindowsService.InputWindowController.ShowNewEmailInput();
                return;
            }

            // Any of the four items now waits here for the correct password before it acts.
            _itemBehindPassword = itemType;
            WindowsService.InputWindowController.Closed += ParentalPasswordInputOnClosed;
            WindowsService.InputWindowController.ShowParentalPasswordInput();
        }

        private void ParentalPasswordInputOnClosed(WindowButtonType windowButtonType, string password)
        {
            WindowsService.InputWindowController.Closed -= ParentalPasswordInputOnClosed;
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }

            // A wrong password shows a message and nothing changes; the item must be clicked
            // again.
            if (password != OptionsService.Options.ParentalControlPassword)
            {
                WindowsService.MessageWindowController.ShowWrongParentalPassword();
                return;
            }

            switch (_itemBehindPassword)
            {
                case OptionsItemType.ParentalControl:
                    // Clearing both turns parental control off, since the empty password is the
                    // off test in ProcessParentalControlItem.
                    EditableOptions.SetParentalControlPassword(string.Empty);
                    EditableOptions.SetParentalControlEmail(string.Empty);
                    Changed(OptionsItemType.ParentalControl);
                    break;
                case OptionsItemType.Email:
                    // Changing the e-mail chains into the e-mail prompt, which sends a new
                    // password to the new address.
                    WindowsService.InputWindowController.Closed += NewEmailInputOnClosed;
                    WindowsService.InputWindowController.ShowNewEmailInput();
                    break;
                case OptionsItemType.Password:
                    // Sends a fresh password to the stored e-mail; the stored e-mail stays as it
                    // is.
                    SendNewPassword(OptionsService.Options.ParentalControlEmail);
                    break;
                case OptionsItemType.EnableChat:
                    EditableOptions.SetEnableChat(!OptionsService.Options.EnableChat);
                    Changed(OptionsItemType.EnableChat);
                    break;
            }
        }

        private void NewEmailInputOnClosed(WindowButtonType windowButtonType, string email)
        {
            WindowsService.InputWindowController.Closed -= NewEmailInputOnClosed;
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }

            email = (email ?? string.Empty).Trim();
            var at = email.IndexOf('@');
            if (at <= 0 || at != email.LastIndexOf('@') || email.IndexOf('.', at) < 0 || email.EndsWith("."))
            {
                WindowsService.MessageWindowController.ShowWrongEmailFormatMessage();
                return;
            }

            // Held in the field instead of stored, so a failed mail leaves the old e-mail in
            // place.
            _newParentalEmail = email;
            SendNewPassword(email);
        }

        /// <summary>
        /// A new password goes by mail to the parent; it is kept only when the mail went out.
        /// </summary>
        private void SendNewPassword(string email)
        {
            var random = new Random();
            // A number below ten to the minimum length, zero-padded to that many digits. With a
            // length of 4, Next gives 0 to 9999, and 42 becomes "0042".
            var password = random.Next(0, (int)Math.Pow(10, Constants.MinParentalControlPasswordLength)).ToString("D" + Constants.MinParentalControlPasswordLength);
            try
            {
                // Any exception from sending shows the failure message and returns, so neither the
                // password nor the e-mail changes.
                MailService.SendMail(email, Enums.LangResources.ParentalControl.Name, password);
            }
            catch (Exception)
            {
                WindowsService.MessageWindowController.ShowSendEmailFailedMessage();
                return;
            }

            // On the new e-mail path both values are the typed address. On a resend the field is
            // normally null and the stored address is kept.
            EditableOptions.SetParentalControlEmail(_newParentalEmail ?? email);
            EditableOptions.SetParentalControlPassword(password);
            // Cleared only after a successful send.
            _newParentalEmail = null;
            WindowsService.MessageWindowController.ShowNewPasswordSentMessage();
            // All three parental items are reported, since the e-mail and password changed
            // together.
            Changed(OptionsItemType.ParentalControl | OptionsItemType.Email | OptionsItemType.Password);
        }
    }
}
