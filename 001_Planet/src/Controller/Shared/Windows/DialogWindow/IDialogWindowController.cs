/*
 * Central modal dialog contract, where each Show method opens one fixed kind of dialog. Some take
 * values to display, such as minutes and seconds, amounts, nicknames, a market URL or positions.
 * The answer comes back through Closed with the pressed button, or through ClosedWithArg with an
 * extra object. IUserInfoWindowController and IDialogCheckboxWindowController extend it.
 */
namespace Planet.Controller.Shared.Windows.DialogWindow
{
    using System;
    using Enums.View;
    using Tools;
    using Tools.Map;

    public interface IDialogWindowController : IModalBaseViewController
    {
        event Action<WindowButtonType> Closed;

        /// <summary>
        /// The argument is typed only as object, so subscribers must cast it to whatever the shown
        /// dialog passes.
        /// </summary>
        event Action<WindowButtonType, object> ClosedWithArg;

        void ShowBannedUserErrorDialog(long minutes, long seconds);

        void ShowCancelFriendshipDialog();

        void ShowChunksWillExpireSoonDialog();

        /// <summary>
        /// reportData pairs two strings; ShowReportProblemIncorrectEmailDialog takes the same pair.
        /// </summary>
        void ShowConfirmationSendReportWithoutEmailDialog(Couple<string, string> reportData);

        void ShowDeletePrivateChatHistory();

        void ShowDeviceBannedErrorDialog();

        void ShowDoubleLoginErrorDialog();

        void ShowExpiredChunksDialog();

        /// <summary>
        /// amountLack is a long, while ShowTeleportToFriendUsingScrollDialog and
        /// ShowRentChunksQuestion take int counts.
        /// </summary>
        void ShowInsufficientFundsDialog(long amountLack);

        void ShowInsufficientFundsMessage();

        void ShowInternalServerErrorDialog();

        void ShowInvalidDeviceIdErrorDialog();

        void ShowInviteFriendsWithoutFacebookDialog();

        void ShowLostConnectionDialog();

        void ShowNicknameCorrectedDialog(string oldNickname, string newNickname);

        void ShowNotEnoughTeleportScrollDialog();

        void ShowOptionsRestoreDefaultsDialogWindow();

        void ShowPermanentlyBannedUserErrorDialog();

        void ShowPortalActivateConfirmationDialog();

        void ShowPrivateChunkRestrictionOnTeleport();

        void ShowQuitGameDialog();

        void ShowRateUsDialog();

        void ShowRecordingVideoWithoutFacebookDialog();

        void ShowRemoveAllExpiredChunksDialog();

        /// <summary>
        /// Takes x and z as separate ints, while ShowTeleportToChunkDialog takes a Vector2i.
        /// </summary>
        void ShowRemoveExpiredChunksDialog(int x, int z);

        void ShowRentChunksQuestion(int count);

        void ShowReportProblemIncorrectEmailDialog(Couple<string, string> reportData);

        /// <summary>
        /// The coordinate arrives as a string rather than a vector.
        /// </summary>
        void ShowRespawnDialog(string coordinate);

        void ShowScrollsAbsenseDialog();

        void ShowShareScreenshotWithoutFacebookDialog();

        void ShowSkipTutorialDialog();

        void ShowSuccessfullChunkRentDialog();

        void ShowTeleportToChunkDialog(Vector2i position);

        void ShowTeleportToFriendUsingScrollDialog(int itemCount);

        void ShowTooManyRequestsErrorDialog();

        void ShowUpdateAvailableDialog(string marketUrl);

        void ShowUserRemovedErrorDialog();

        /// <summary>
        /// IMessageWindowController declares a method of the same name, so both window kinds offer
        /// it.
        /// </summary>
        void ShowWrongParentalPassword();
    }
}
