/*
 * Shows modal questions with one or two buttons and reports which button closed them. Each public
 * Show… looks up its title, message and button captions with WindowTexts.Dialog, formatting
 * numbers or names into the message where it takes them, and passes everything to the protected
 * Show. That method keeps an optional value in _argument, hands the texts to the view and shows
 * it. When the view raises its Closed event, ViewOnClosed takes and clears that value, closes the
 * window, then fires Closed and then ClosedWithArg once. Listeners are removed at every close, so
 * a caller must subscribe again each time it shows a dialog.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.Controller.Shared.Windows.DialogWindow
{
    /// <summary>
    /// Modal questions with one or two buttons. Each Show… sets the window's texts and shows it;
    /// the button pressed closes the window and is reported through Closed, and through
    /// ClosedWithArg with the value the dialog was shown for (report data, a chunk position…).
    /// </summary>
    public class DialogWindowController : ModalViewController, IDialogWindowController
    {
        /// <summary>
        /// Kept with its dialog type so the four-text SetParameters can be called; the base class
        /// receives the same view object.
        /// </summary>
        private readonly IDialogWindowView _view;
        /// <summary>
        /// The value given to the last Show, held until a button is pressed and null after each
        /// close. A second Show before the first dialog closes overwrites it, so only the later
        /// value is reported.
        /// </summary>
        private object _argument;

        public DialogWindowController(IViewStack viewStack, IDialogWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, modalViewStack, adsToolsController, view)
        {
            _view = view;
            // The view's close is the only way ViewOnClosed runs here; Release removes this
            // subscription again.
            _view.Closed += ViewOnClosed;
        }

        /// <summary>
        /// Hides the base class event with `new`, so a listener added through a base-type reference
        /// subscribes to the base event, which ViewOnClosed here does not raise.
        /// </summary>
        public new event Action<WindowButtonType> Closed;

        /// <summary>
        /// The object is whatever the chosen Show… passed: a Couple&lt;string, string&gt; for the
        /// report dialogs, a boxed long from ShowInsufficientFundsDialog, a Vector2i for the
        /// chunk-position dialogs, a boxed int for counts, a string for the respawn coordinate and
        /// the market address, and null for all others. Listeners must cast it back to that type.
        /// </summary>
        public event Action<WindowButtonType, object> ClosedWithArg;

        /// <summary>
        /// Detaches from the view and drops all listeners before the base release, so a close
        /// raised by the view afterwards no longer reaches this controller or its former listeners.
        /// </summary>
        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            _view.Closed -= ViewOnClosed;
            Closed = null;
            ClosedWithArg = null;
            return base.Release();
        }

        public void ShowBannedUserErrorDialog(long minutes, long seconds)
        {
            // Minutes and seconds only fill the message format. The single Ok button with a null
            // negative caption gives a one-button dialog, and the null argument means
            // ClosedWithArg reports null.
            Show(WindowTexts.Dialog("BannedUserError"), WindowTexts.Dialog("BannedUserErrorMessage", minutes, seconds), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowCancelFriendshipDialog()
        {
            // Yes and No with no argument: the listener learns the choice from the
            // WindowButtonType alone.
            Show(WindowTexts.Dialog("CancelFriendship"), WindowTexts.Dialog("CancelFriendshipMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowChunksWillExpireSoonDialog()
        {
            Show(WindowTexts.Dialog("ChunksWillExpireSoon"), WindowTexts.Dialog("ChunksWillExpireSoonMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        /// <summary>
        /// The report data is only carried as the argument, so the listener can send it when Send
        /// is pressed without keeping it itself.
        /// </summary>
        public void ShowConfirmationSendReportWithoutEmailDialog(Couple<string, string> reportData)
        {
            Show(WindowTexts.Dialog("ConfirmationSendReportWithoutEmail"), WindowTexts.Dialog("ConfirmationSendReportWithoutEmailMessage"), WindowTexts.Dialog("SendButton"), Planet.Enums.LangResources.Windows.Cancel, reportData);
        }

        public void ShowDeletePrivateChatHistory()
        {
            Show(WindowTexts.Dialog("DeletePrivateChatHistory"), WindowTexts.Dialog("DeletePrivateChatHistoryMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowDeviceBannedErrorDialog()
        {
            Show(WindowTexts.Dialog("DeviceBannedError"), WindowTexts.Dialog("DeviceBannedErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowDoubleLoginErrorDialog()
        {
            Show(WindowTexts.Dialog("DoubleLoginError"), WindowTexts.Dialog("DoubleLoginErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowExpiredChunksDialog()
        {
            // Unlike the other notices, this one has both Ok and Cancel, so the listener must
            // check which button was pressed.
            Show(WindowTexts.Dialog("ExpiredChunks"), WindowTexts.Dialog("ExpiredChunksMessage"), Planet.Enums.LangResources.Windows.Ok, Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowInsufficientFundsDialog(long amountLack)
        {
            // The missing amount appears in the message and is also reported as a boxed long
            // through ClosedWithArg.
            Show(WindowTexts.Dialog("InsufficientFunds"), WindowTexts.Dialog("InsufficientFundsMessage", amountLack), WindowTexts.Dialog("StoreButton"), Planet.Enums.LangResources.Windows.Cancel, amountLack);
        }

        public void ShowInsufficientFundsMessage()
        {
            // Uses "InsufficientFundsMessage" as the title key and the doubled key as the text,
            // and reports no amount, unlike ShowInsufficientFundsDialog.
            Show(WindowTexts.Dialog("InsufficientFundsMessage"), WindowTexts.Dialog("InsufficientFundsMessageMessage"), WindowTexts.Dialog("StoreButton"), Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowInternalServerErrorDialog()
        {
            Show(WindowTexts.Dialog("InternalServerError"), WindowTexts.Dialog("InternalServerErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowInvalidDeviceIdErrorDialog()
        {
            Show(WindowTexts.Dialog("InvalidDeviceIdError"), WindowTexts.Dialog("InvalidDeviceIdErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowInviteFriendsWithoutFacebookDialog()
        {
            Show(WindowTexts.Dialog("InviteFriendsWithoutFacebook"), WindowTexts.Dialog("InviteFriendsWithoutFacebookMessage"), WindowTexts.Dialog("FacebookButton"), Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowLostConnectionDialog()
        {
            // Reconnect is the positive button and Quit the negative one.
            Show(WindowTexts.Dialog("LostConnection"), WindowTexts.Dialog("LostConnectionMessage"), WindowTexts.Dialog("ReconnectButton"), WindowTexts.Dialog("QuitButton"), null);
        }

        public void ShowNicknameCorrectedDialog(string oldNickname, string newNickname)
        {
            Show(WindowTexts.Dialog("NicknameCorrected"), WindowTexts.Dialog("NicknameCorrectedMessage", oldNickname, newNickname), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowNotEnoughTeleportScrollDialog()
        {
            Show(WindowTexts.Dialog("NotEnoughTeleportScroll"), WindowTexts.Dialog("NotEnoughTeleportScrollMessage"), WindowTexts.Dialog("StoreButton"), Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowOptionsRestoreDefaultsDialogWindow()
        {
            Show(WindowTexts.Dialog("OptionsRestoreDefaults"), WindowTexts.Dialog("OptionsRestoreDefaultsMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowPermanentlyBannedUserErrorDialog()
        {
            Show(WindowTexts.Dialog("PermanentlyBannedUserError"), WindowTexts.Dialog("PermanentlyBannedUserErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowPortalActivateConfirmationDialog()
        {
            Show(WindowTexts.Dialog("PortalActivateConfirmation"), WindowTexts.Dialog("PortalActivateConfirmationMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowPrivateChunkRestrictionOnTeleport()
        {
            Show(WindowTexts.Dialog("PrivateChunkRestrictionOnTeleport"), WindowTexts.Dialog("PrivateChunkRestrictionOnTeleportMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowQuitGameDialog()
        {
            Show(WindowTexts.Dialog("QuitGame"), WindowTexts.Dialog("QuitGameMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowRateUsDialog()
        {
            Show(WindowTexts.Dialog("RateUs"), WindowTexts.Dialog("RateUsMessage"), WindowTexts.Dialog("RateNowButton"), WindowTexts.Dialog("LaterButton"), null);
        }

        public void ShowRecordingVideoWithoutFacebookDialog()
        {
            Show(WindowTexts.Dialog("RecordingVideoWithoutFacebook"), WindowTexts.Dialog("RecordingVideoWithoutFacebookMessage"), WindowTexts.Dialog("FacebookButton"), Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowRemoveAllExpiredChunksDialog()
        {
            Show(WindowTexts.Dialog("RemoveAllExpiredChunks"), WindowTexts.Dialog("RemoveAllExpiredChunksMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowRemoveExpiredChunksDialog(int x, int z)
        {
            // The same x and z fill the message and are packed into a Vector2i, so the listener
            // gets the position already built.
            Show(WindowTexts.Dialog("RemoveExpiredChunks"), WindowTexts.Dialog("RemoveExpiredChunksMessage", x, z), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), new Vector2i(x, z));
        }

        public void ShowRentChunksQuestion(int count)
        {
            // The count is shown in the message and reported as a boxed int.
            Show(WindowTexts.Dialog("RentChunksQuestion"), WindowTexts.Dialog("RentChunksQuestionMessage", count), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), count);
        }

        public void ShowReportProblemIncorrectEmailDialog(Couple<string, string> reportData)
        {
            Show(WindowTexts.Dialog("ReportProblemIncorrectEmail"), WindowTexts.Dialog("ReportProblemIncorrectEmailMessage"), WindowTexts.Dialog("SendButton"), Planet.Enums.LangResources.Windows.Cancel, reportData);
        }

        public void ShowRespawnDialog(string coordinate)
        {
            // The coordinate string is both shown and reported unchanged.
            Show(WindowTexts.Dialog("Respawn"), WindowTexts.Dialog("RespawnMessage", coordinate), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), coordinate);
        }

        public void ShowScrollsAbsenseDialog()
        {
            Show(WindowTexts.Dialog("ScrollsAbsense"), WindowTexts.Dialog("ScrollsAbsenseMessage"), WindowTexts.Dialog("StoreButton"), Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowShareScreenshotWithoutFacebookDialog()
        {
            Show(WindowTexts.Dialog("ShareScreenshotWithoutFacebook"), WindowTexts.Dialog("ShareScreenshotWithoutFacebookMessage"), WindowTexts.Dialog("FacebookButton"), Planet.Enums.LangResources.Windows.Cancel, null);
        }

        public void ShowSkipTutorialDialog()
        {
            Show(WindowTexts.Dialog("SkipTutorial"), WindowTexts.Dialog("SkipTutorialMessage"), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), null);
        }

        public void ShowSuccessfullChunkRentDialog()
        {
            Show(WindowTexts.Dialog("SuccessfullChunkRent"), WindowTexts.Dialog("SuccessfullChunkRentMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowTeleportToChunkDialog(Vector2i position)
        {
            // Only X and Z are formatted into the text; the whole Vector2i is reported as the
            // argument.
            Show(WindowTexts.Dialog("TeleportToChunk"), WindowTexts.Dialog("TeleportToChunkMessage", position.X, position.Z), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), position);
        }

        public void ShowTeleportToFriendUsingScrollDialog(int itemCount)
        {
            Show(WindowTexts.Dialog("TeleportToFriendUsingScroll"), WindowTexts.Dialog("TeleportToFriendUsingScrollMessage", itemCount), WindowTexts.Dialog("YesButton"), WindowTexts.Dialog("NoButton"), itemCount);
        }

        public void ShowTooManyRequestsErrorDialog()
        {
            Show(WindowTexts.Dialog("TooManyRequestsError"), WindowTexts.Dialog("TooManyRequestsErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowUpdateAvailableDialog(string marketUrl)
        {
            // The market address is not shown in the message; it only travels as the argument for
            // the listener to open.
            Show(WindowTexts.Dialog("UpdateAvailable"), WindowTexts.Dialog("UpdateAvailableMessage"), WindowTexts.Dialog("UpdateButton"), WindowTexts.Dialog("LaterButton"), marketUrl);
        }

        public void ShowUserRemovedErrorDialog()
        {
            Show(WindowTexts.Dialog("UserRemovedError"), WindowTexts.Dialog("UserRemovedErrorMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        public void ShowWrongParentalPassword()
        {
            Show(WindowTexts.Dialog("WrongParentalPassword"), WindowTexts.Dialog("WrongParentalPasswordMessage"), Planet.Enums.LangResources.Windows.Ok, null, null);
        }

        /// <summary>
        /// Sets the texts, keeps the value reported with the close, and shows the window.
        /// </summary>
        protected void Show(string windowName, string messageText, string positiveButton, string negativeButton, object argument)
        {
            // Set before the view is shown, replacing any value left by a dialog that has not
            // closed yet.
            _argument = argument;
            _view.SetParameters(windowName, messageText, positiveButton, negativeButton);
            ShowView();
        }

        /// <summary>
        /// The button pressed closes the window first, so listeners see it closed. Each listener
        /// hears one close: they are dropped before they run, so one that shows a dialog again
        /// hears only that dialog's close.
        /// </summary>
        protected virtual void ViewOnClosed(WindowButtonType windowButtonType)
        {
            // The value is copied and the field cleared before Close and the listeners run, so a
            // listener that calls Show again stores its new value without it being wiped
            // afterwards.
            var argument = _argument;
            _argument = null;
            Close();

            var closed = Closed;
            var closedWithArg = ClosedWithArg;
            Closed = null;
            ClosedWithArg = null;
            // Closed is raised before ClosedWithArg, so a caller subscribed to both hears them in
            // that order.
            if (closed != null)
            {
                closed(windowButtonType);
            }

            if (closedWithArg != null)
            {
                // Gets the value captured at the start of this method, null when the dialog was
                // shown without one.
                closedWithArg(windowButtonType, argument);
            }
        }
    }
}
