/*
 * Shows modal messages with a single Ok button and reports when they are dismissed. Each public
 * Show… resolves a title and text with WindowTexts.Message, sometimes formatting values into the
 * text, and calls the protected Show. That method stores an optional value, gives the view the
 * texts with the Ok caption and shows it. This controller does not subscribe to the view; the
 * close arrives through the OnClosed override of the modal base class. That override clears the
 * stored value and raises Closed, then ClosedWithArg, once each, removing all listeners first.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.LangResources;
using Planet.Service.Rewards;
using Planet.View;
using Planet.View.Shared.Windows.MessageWindow;

namespace Planet.Controller.Shared.Windows.MessageWindow
{
    /// <summary>
    /// Modal messages with one dismiss button. Each Show… sets the window's title and text and
    /// shows it; closing it reports ClosedWithArg with the value the message was shown for (a
    /// market address, an amount…), or null.
    /// </summary>
    public class MessageWindowController : ModalViewController, IMessageWindowController
    {
        /// <summary>
        /// Kept with its message type so the three-text SetParameters can be called.
        /// </summary>
        private readonly IMessageWindowView _view;
        /// <summary>
        /// The value from the last Show, reported and cleared when the window closes. A later Show
        /// before the close replaces it.
        /// </summary>
        private object _argument;

        public MessageWindowController(IViewStack viewStack, IMessageWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, modalViewStack, adsToolsController, view)
        {
            // No view events are subscribed here, so nothing needs removing in Release.
            _view = view;
        }

        /// <summary>
        /// Each listener of Closed and ClosedWithArg hears one close.
        /// </summary>
        public new event Action Closed;

        /// <summary>
        /// The object is a string for the market address and the purchase names, a boxed long for
        /// bonus and coin amounts, a bool for the how-to-get-bonus message, a char for the illegal
        /// symbol, an int for free inventory space, a RewardService.FailReason for reward failures,
        /// and null otherwise.
        /// </summary>
        public event Action<object> ClosedWithArg;

        /// <summary>
        /// Drops both event lists before the base release; no view handler exists to remove.
        /// </summary>
        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            Closed = null;
            ClosedWithArg = null;
            return base.Release();
        }

        public void ShowAlreadyPurchased()
        {
            Show(WindowTexts.Message("AlreadyPurchased"), WindowTexts.Message("AlreadyPurchasedMessage"), null);
        }

        public void ShowApplicationCrashedLastTimeWarning(int startRadius, int finalRadius)
        {
            // The two radii only fill the text; the argument is null.
            Show(WindowTexts.Message("ApplicationCrashedLastTimeWarning"), WindowTexts.Message("ApplicationCrashedLastTimeWarningMessage", startRadius, finalRadius), null);
        }

        public void ShowBadRequestMessage()
        {
            Show(WindowTexts.Message("BadRequestMessage"), WindowTexts.Message("BadRequestMessageMessage"), null);
        }

        public void ShowBadWordErrorMessage()
        {
            Show(WindowTexts.Message("BadWordErrorMessage"), WindowTexts.Message("BadWordErrorMessageMessage"), null);
        }

        public void ShowCantChangeTitleExpiredChunk()
        {
            Show(WindowTexts.Message("CantChangeTitleExpiredChunk"), WindowTexts.Message("CantChangeTitleExpiredChunkMessage"), null);
        }

        public void ShowCantRemoveNonExpiredChunkMessage()
        {
            Show(WindowTexts.Message("CantRemoveNonExpiredChunkMessage"), WindowTexts.Message("CantRemoveNonExpiredChunkMessageMessage"), null);
        }

        public void ShowChunkTitleTooLongMessage()
        {
            Show(WindowTexts.Message("ChunkTitleTooLongMessage"), WindowTexts.Message("ChunkTitleTooLongMessageMessage"), null);
        }

        public void ShowConfirmationCodeSentMessage()
        {
            Show(WindowTexts.Message("ConfirmationCodeSentMessage"), WindowTexts.Message("ConfirmationCodeSentMessageMessage"), null);
        }

        public void ShowCriticalUpdateAvailableMessage(string marketUrl)
        {
            // The market address is formatted into the text and also reported, so the listener can
            // open it.
            Show(WindowTexts.Message("CriticalUpdateAvailableMessage"), WindowTexts.Message("CriticalUpdateAvailableMessageMessage", marketUrl), marketUrl);
        }

        public void ShowDeferredPurchaseProcessed(string name)
        {
            // The purchase name both fills the text and is reported as a string.
            Show(WindowTexts.Message("DeferredPurchaseProcessed"), WindowTexts.Message("DeferredPurchaseProcessedMessage", name), name);
        }

        public void ShowEmptyNameErrorMessage()
        {
            Show(WindowTexts.Message("EmptyNameErrorMessage"), WindowTexts.Message("EmptyNameErrorMessageMessage"), null);
        }

        public void ShowEnterRoomFailedErrorMessage()
        {
            Show(WindowTexts.Message("EnterRoomFailedErrorMessage"), WindowTexts.Message("EnterRoomFailedErrorMessageMessage"), null);
        }

        public void ShowFacebookRegistrationBonusMessage(long amount)
        {
            // The amount is shown and also reported as a boxed long.
            Show(WindowTexts.Message("FacebookRegistrationBonusMessage"), WindowTexts.Message("FacebookRegistrationBonusMessageMessage", amount), amount);
        }

        public void ShowForbiddenRentZoneError()
        {
            Show(WindowTexts.Message("ForbiddenRentZoneError"), WindowTexts.Message("ForbiddenRentZoneErrorMessage"), null);
        }

        public void ShowFriendSuggestionBonusMessage(long amount)
        {
            Show(WindowTexts.Message("FriendSuggestionBonusMessage"), WindowTexts.Message("FriendSuggestionBonusMessageMessage", amount), amount);
        }

        public void ShowHowToGetBonusMessage(bool loggedInViaFacebook)
        {
            // The flag picks one of two text keys and is reported as a boxed bool, while the title
            // key stays the same.
            Show(WindowTexts.Message("HowToGetBonus"), WindowTexts.Message(loggedInViaFacebook ? "HowToGetBonusFacebookMessage" : "HowToGetBonusMessage"), loggedInViaFacebook);
        }

        public void ShowIllegalSymbolErrorMessage(char illegalSymbolPosition)
        {
            // The char is formatted into the text and reported as a boxed char.
            Show(WindowTexts.Message("IllegalSymbolErrorMessage"), WindowTexts.Message("IllegalSymbolErrorMessageMessage", illegalSymbolPosition), illegalSymbolPosition);
        }

        public void ShowInsufficientFundsErrorMessage()
        {
            Show(WindowTexts.Message("InsufficientFundsErrorMessage"), WindowTexts.Message("InsufficientFundsErrorMessageMessage"), null);
        }

        public void ShowInsufficientFundsMessage()
        {
            Show(WindowTexts.Message("InsufficientFundsMessage"), WindowTexts.Message("InsufficientFundsMessageMessage"), null);
        }

        public void ShowInternalServerErrorMessage()
        {
            Show(WindowTexts.Message("InternalServerErrorMessage"), WindowTexts.Message("InternalServerErrorMessageMessage"), null);
        }

        public void ShowInternalServerOnMoveInventoryActionMessage()
        {
            Show(WindowTexts.Message("InternalServerOnMoveInventoryActionMessage"), WindowTexts.Message("InternalServerOnMoveInventoryActionMessageMessage"), null);
        }

        public void ShowInvalidConfirmationCodeMessage()
        {
            Show(WindowTexts.Message("InvalidConfirmationCodeMessage"), WindowTexts.Message("InvalidConfirmationCodeMessageMessage"), null);
        }

        public void ShowInvalidNicknameErrorMessage()
        {
            Show(WindowTexts.Message("InvalidNicknameErrorMessage"), WindowTexts.Message("InvalidNicknameErrorMessageMessage"), null);
        }

        public void ShowInvalidUsernameLengthErrorMessage()
        {
            Show(WindowTexts.Message("InvalidUsernameLengthErrorMessage"), WindowTexts.Message("InvalidUsernameLengthErrorMessageMessage"), null);
        }

        public void ShowInventoryConstraintViolationMessage()
        {
            Show(WindowTexts.Message("InventoryConstraintViolationMessage"), WindowTexts.Message("InventoryConstraintViolationMessageMessage"), null);
        }

        public void ShowInventoryIsFullMessage()
        {
            Show(WindowTexts.Message("InventoryIsFullMessage"), WindowTexts.Message("InventoryIsFullMessageMessage"), null);
        }

        public void ShowIOSDeferredPurchaseFailed(string name)
        {
            Show(WindowTexts.Message("IOSDeferredPurchaseFailed"), WindowTexts.Message("IOSDeferredPurchaseFailedMessage", name), name);
        }

        public void ShowIOSDeferredPurchaseSucceeded(string name)
        {
            Show(WindowTexts.Message("IOSDeferredPurchaseSucceeded"), WindowTexts.Message("IOSDeferredPurchaseSucceededMessage", name), name);
        }

        public void ShowIOSPurchaseDeferredMessage(string name)
        {
            Show(WindowTexts.Message("IOSPurchaseDeferredMessage"), WindowTexts.Message("IOSPurchaseDeferredMessageMessage", name), name);
        }

        public void ShowLicenseVerificationFailed()
        {
            Show(WindowTexts.Message("LicenseVerificationFailed"), WindowTexts.Message("LicenseVerificationFailedMessage"), null);
        }

        public void ShowNewPasswordSentMessage()
        {
            Show(WindowTexts.Message("NewPasswordSentMessage"), WindowTexts.Message("NewPasswordSentMessageMessage"), null);
        }

        public void ShowNicknameAlreadyInUseErrorMessage()
        {
            Show(WindowTexts.Message("NicknameAlreadyInUseErrorMessage"), WindowTexts.Message("NicknameAlreadyInUseErrorMessageMessage"), null);
        }

        public void ShowNonRentableRestrictionError()
        {
            Show(WindowTexts.Message("NonRentableRestrictionError"), WindowTexts.Message("NonRentableRestrictionErrorMessage"), null);
        }

        public void ShowNotEnoughInventorySpaceMessage(int availableInventorySpace)
        {
            // This overload formats the free space into the text and reports it as an int. The
            // overload without a parameter uses the same keys with no format value and reports
            // null.
            Show(WindowTexts.Message("NotEnoughInventorySpaceMessage"), WindowTexts.Message("NotEnoughInventorySpaceMessageMessage", availableInventorySpace), availableInventorySpace);
        }

        public void ShowNotEnoughInventorySpaceMessage()
        {
            Show(WindowTexts.Message("NotEnoughInventorySpaceMessage"), WindowTexts.Message("NotEnoughInventorySpaceMessageMessage"), null);
        }

        public void ShowPasswordIsShortMessage(int from, int to)
        {
            // The two bounds only fill the text; the argument is null.
            Show(WindowTexts.Message("PasswordIsShortMessage"), WindowTexts.Message("PasswordIsShortMessageMessage", from, to), null);
        }

        public void ShowPasswordMismatchMessage()
        {
            Show(WindowTexts.Message("PasswordMismatchMessage"), WindowTexts.Message("PasswordMismatchMessageMessage"), null);
        }

        public void ShowPasswordRecoveryEmailIsEmptyMessage()
        {
            Show(WindowTexts.Message("PasswordRecoveryEmailIsEmptyMessage"), WindowTexts.Message("PasswordRecoveryEmailIsEmptyMessageMessage"), null);
        }

        public void ShowPrivateChunkRestrictionError()
        {
            Show(WindowTexts.Message("PrivateChunkRestrictionError"), WindowTexts.Message("PrivateChunkRestrictionErrorMessage"), null);
        }

        public void ShowPurchaseLimitReachedError()
        {
            Show(WindowTexts.Message("PurchaseLimitReachedError"), WindowTexts.Message("PurchaseLimitReachedErrorMessage"), null);
        }

        public void ShowRegularBonusMessage(long amount)
        {
            Show(WindowTexts.Message("RegularBonusMessage"), WindowTexts.Message("RegularBonusMessageMessage", amount), amount);
        }

        public void ShowRemotePortalIsDisabledMessage()
        {
            Show(WindowTexts.Message("RemotePortalIsDisabledMessage"), WindowTexts.Message("RemotePortalIsDisabledMessageMessage"), null);
        }

        public void ShowRestoreSessionErrorMessage()
        {
            Show(WindowTexts.Message("RestoreSessionErrorMessage"), WindowTexts.Message("RestoreSessionErrorMessageMessage"), null);
        }

        public void ShowRewardFailedMessage(RewardService.FailReason actionError)
        {
            // The text key is built from the enum's name: a value named N gives the key
            // "RewardFailedN", and a value with no defined name gives its digits instead. The enum
            // value itself is reported as the argument.
            Show(WindowTexts.Message("RewardFailed"), WindowTexts.Message("RewardFailed" + actionError), actionError);
        }

        public void ShowRewardSucceededMessage(long coins)
        {
            Show(WindowTexts.Message("RewardSucceededMessage"), WindowTexts.Message("RewardSucceededMessageMessage", coins), coins);
        }

        public void ShowSelectRentChunksMessage()
        {
            Show(WindowTexts.Message("SelectRentChunksMessage"), WindowTexts.Message("SelectRentChunksMessageMessage"), null);
        }

        public void ShowSendEmailFailedMessage()
        {
            Show(WindowTexts.Message("SendEmailFailedMessage"), WindowTexts.Message("SendEmailFailedMessageMessage"), null);
        }

        public void ShowServerMessage(string message)
        {
            // The server's text is shown as given, without any lookup; only the title is
            // localized.
            Show(WindowTexts.Message("Server"), message, null);
        }

        public void ShowServerPurchaseError()
        {
            Show(WindowTexts.Message("ServerPurchaseError"), WindowTexts.Message("ServerPurchaseErrorMessage"), null);
        }

        public void ShowSpawnZoneRentRestrictionError()
        {
            Show(WindowTexts.Message("SpawnZoneRentRestrictionError"), WindowTexts.Message("SpawnZoneRentRestrictionErrorMessage"), null);
        }

        public void ShowStoreError()
        {
            Show(WindowTexts.Message("StoreError"), WindowTexts.Message("StoreErrorMessage"), null);
        }

        public void ShowStorePurchaseError()
        {
            Show(WindowTexts.Message("StorePurchaseError"), WindowTexts.Message("StorePurchaseErrorMessage"), null);
        }

        public void ShowSuccessfullChunkRentMessage()
        {
            Show(WindowTexts.Message("SuccessfullChunkRentMessage"), WindowTexts.Message("SuccessfullChunkRentMessageMessage"), null);
        }

        public void ShowTeleportErrorMessage()
        {
            Show(WindowTexts.Message("TeleportErrorMessage"), WindowTexts.Message("TeleportErrorMessageMessage"), null);
        }

        public void ShowTutorialGreetings()
        {
            Show(WindowTexts.Message("TutorialGreetings"), WindowTexts.Message("TutorialGreetingsMessage"), null);
        }

        public void ShowUnableToLoadRewardedVideo()
        {
            Show(WindowTexts.Message("UnableToLoadRewardedVideo"), WindowTexts.Message("UnableToLoadRewardedVideoMessage"), null);
        }

        public void ShowUnknownBonusMessage(long amount)
        {
            Show(WindowTexts.Message("UnknownBonusMessage"), WindowTexts.Message("UnknownBonusMessageMessage", amount), amount);
        }

        public void ShowWrongEmailFormatMessage()
        {
            Show(WindowTexts.Message("WrongEmailFormatMessage"), WindowTexts.Message("WrongEmailFormatMessageMessage"), null);
        }

        public void ShowWrongParentalPassword()
        {
            Show(WindowTexts.Message("WrongParentalPassword"), WindowTexts.Message("WrongParentalPasswordMessage"), null);
        }

        public void ShowTooManyRequestsErrorDialog()
        {
            // These keys come from the message table even though they are named after a dialog,
            // and the window has a single Ok button.
            Show(WindowTexts.Message("TooManyRequestsErrorDialog"), WindowTexts.Message("TooManyRequestsErrorDialogMessage"), null);
        }

        /// <summary>
        /// Sets the texts, keeps the value reported with the close, and shows the window.
        /// </summary>
        protected void Show(string windowName, string messageText, object argument)
        {
            // Stored before the view is shown so OnClosed can report it.
            _argument = argument;
            // Every message uses the same Ok caption, so callers cannot choose the button text.
            _view.SetParameters(windowName, messageText, Planet.Enums.LangResources.Windows.Ok);
            ShowView();
        }

        protected override void OnClosed()
        {
            // The base close handling runs before the value is taken and the listeners run.
            base.OnClosed();
            // The value is copied and cleared first, so a listener that shows another message
            // keeps its own new value.
            var argument = _argument;
            _argument = null;
            // The listeners are dropped before they run, so one that shows a message again hears
            // only that message's close.
            var closed = Closed;
            var handler = ClosedWithArg;
            Closed = null;
            ClosedWithArg = null;
            // Closed runs before ClosedWithArg.
            if (closed != null)
            {
                closed();
            }
            if (handler != null)
            {
                // Receives the value captured above, null when the message was shown without one.
                handler(argument);
            }
        }
    }
}
