/*
 * Modal contract for single-value input dialogs covering chunk title, email, parental password,
 * confirmation resend, FPS interval and nickname. Closed returns the button with the entered
 * string.
 */
namespace Planet.Controller.Shared.Windows.InputWindow
{
    using System;
    using System.Collections.Generic;
    using Enums.View;

    public interface IInputWindowController : IModalBaseViewController
    {
        void ShowChunkTitleInputDialog(string currentName);

        void ShowNewEmailInput();

        void ShowParentalPasswordInput();

        void ShowSendConfirmationCodeAgain(string parentalControlEmail);

        event Action<WindowButtonType, string> Closed;

        void ShowAverageFPSIntervalInput();

        /// <summary>
        /// showMessage defaults to true; the character limit and suggestion list come from the
        /// caller.
        /// </summary>
        void ShowNicknameInput(string nickname, int maxChars, List<string> suggestedNicknames, bool showMessage = true);
    }
}
