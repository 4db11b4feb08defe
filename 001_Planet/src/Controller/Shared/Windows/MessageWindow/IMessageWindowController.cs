/*
 * Modal contract for one-button messages, where each Show method opens a fixed message. Cases
 * include purchase outcomes, input validation errors, server failures, inventory limits, bonuses
 * and rewards. Some take a value to display, such as an amount, a name, a market URL or a server
 * text. Its only event is ClosedWithArg, which hands back an object.
 */
namespace Planet.Controller.Shared.Windows.MessageWindow
{
    using System;
    using Service.Rewards;

    public interface IMessageWindowController : IModalBaseViewController
    {
        void ShowAlreadyPurchased();

        /// <summary>
        /// Takes two radius ints, a start and a final value.
        /// </summary>
        void ShowApplicationCrashedLastTimeWarning(int startRadius, int finalRadius);

        void ShowBadRequestMessage();

        void ShowBadWordErrorMessage();

        void ShowCantChangeTitleExpiredChunk();

        void ShowCantRemoveNonExpiredChunkMessage();

        void ShowChunkTitleTooLongMessage();

        void ShowConfirmationCodeSentMessage();

        void ShowCriticalUpdateAvailableMessage(string marketUrl);

        void ShowDeferredPurchaseProcessed(string name);

        void ShowEmptyNameErrorMessage();

        void ShowEnterRoomFailedErrorMessage();

        void ShowFacebookRegistrationBonusMessage(long amount);

        void ShowForbiddenRentZoneError();

        void ShowFriendSuggestionBonusMessage(long amount);

        void ShowHowToGetBonusMessage(bool loggedInViaFacebook);

        /// <summary>
        /// Takes a single char as its argument.
        /// </summary>
        void ShowIllegalSymbolErrorMessage(char illegalSymbolPosition);

        void ShowInsufficientFundsErrorMessage();

        void ShowInsufficientFundsMessage();

        void ShowInternalServerErrorMessage();

        void ShowInternalServerOnMoveInventoryActionMessage();

        void ShowInvalidConfirmationCodeMessage();

        void ShowInvalidNicknameErrorMessage();

        void ShowInvalidUsernameLengthErrorMessage();

        void ShowInventoryConstraintViolationMessage();

        void ShowInventoryIsFullMessage();

        void ShowIOSDeferredPurchaseFailed(string name);

        void ShowIOSDeferredPurchaseSucceeded(string name);

        void ShowIOSPurchaseDeferredMessage(string name);

        void ShowLicenseVerificationFailed();

        void ShowNewPasswordSentMessage();

        void ShowNicknameAlreadyInUseErrorMessage();

        void ShowNonRentableRestrictionError();
        
        /// <summary>
        /// Overload taking the free inventory space as an int; the overload below takes no count.
        /// </summary>
        void ShowNotEnoughInventorySpaceMessage(int availableInventorySpace);

        void ShowNotEnoughInventorySpaceMessage();

        /// <summary>
        /// from and to are passed together as two ints.
        /// </summary>
        void ShowPasswordIsShortMessage(int from, int to);

        void ShowPasswordMismatchMessage();

        void ShowPasswordRecoveryEmailIsEmptyMessage();

        void ShowPrivateChunkRestrictionError();

        void ShowPurchaseLimitReachedError();

        void ShowRegularBonusMessage(long amount);

        void ShowRemotePortalIsDisabledMessage();

        void ShowRestoreSessionErrorMessage();

        /// <summary>
        /// The failure is typed by RewardService.FailReason rather than a plain code or string.
        /// </summary>
        void ShowRewardFailedMessage(RewardService.FailReason actionError);

        /// <summary>
        /// coins is a long, like the amounts of the bonus messages.
        /// </summary>
        void ShowRewardSucceededMessage(long coins);

        void ShowSelectRentChunksMessage();

        void ShowSendEmailFailedMessage();

        void ShowServerMessage(string message);

        void ShowServerPurchaseError();

        void ShowSpawnZoneRentRestrictionError();

        void ShowStoreError();

        void ShowStorePurchaseError();

        void ShowSuccessfullChunkRentMessage();

        void ShowTeleportErrorMessage();

        void ShowTutorialGreetings();

        void ShowUnableToLoadRewardedVideo();

        void ShowUnknownBonusMessage(long amount);

        void ShowWrongEmailFormatMessage();

        /// <summary>
        /// Carries only an object, without the button type that
        /// IDialogWindowController.ClosedWithArg adds.
        /// </summary>
        event Action<object> ClosedWithArg;

        void ShowWrongParentalPassword();

        /// <summary>
        /// Also declared on IDialogWindowController, so either window can show it.
        /// </summary>
        void ShowTooManyRequestsErrorDialog();
    }
}
