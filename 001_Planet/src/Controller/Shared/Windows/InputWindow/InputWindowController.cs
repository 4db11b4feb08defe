/*
 * Runs one shared modal text-input window for several prompts. Each Show method fills the view
 * with a title, message, starting text, button labels, length limit and input settings, then
 * displays it. When the view reports a button press, the handler below hides the modal on
 * Positive, turns ads back on, and passes the button and typed text to a single listener.
 * Subscribe to Closed before showing, since each subscription replaces the previous one.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Uniject;

namespace Planet.Controller.Shared.Windows.InputWindow
{
    internal class InputWindowController : ModalViewController, IInputWindowController
    {
        private readonly IInputWindowView _view;
        /// <summary>
        /// Holds at most one handler, because the add accessor clears it first.
        /// </summary>
        private Action<WindowButtonType, string> _closed;
        private bool _showAds = true;
        /// <summary>
        /// Ads show only when the base allows them and no ad-free prompt is open.
        /// </summary>
        protected override bool ShowAds => base.ShowAds && _showAds;

        public InputWindowController(IViewStack viewStack, IInputWindowView view, IModalViewStack modalViewStack,
IAdsToolsController adsToolsController)
            : base(viewStack, modalViewStack, adsToolsController, view)
        {
            _view = view;
            ((IDialogWindowView)_view).Closed += ViewOnClosed;
        }

        public event Action<WindowButtonType, string> Closed
        {
            add
            {
                // A second subscriber silently replaces the first rather than joining it.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        public void ShowChunkTitleInputDialog(string currentName)
        {
            _view.SetParameters(LangResources.Messages.EnterChunkTitle, null, currentName, LangResources.Windows.Ok, LangResources.Windows.Cancel, 0, true, true);
            ShowView();
        }

        public void ShowNewEmailInput()
        {
            // Ads stay off until the view closes, where the flag is set back to true.
            _showAds = false;
            _view.SetParameters(LangResources.ParentalControl.Name, LangResources.ParentalControl.EnterNewEmail, null, null, null, 0, true, false);
            ShowView();
        }

        public void ShowParentalPasswordInput()
        {
            _showAds = false;
            _view.SetParameters(LangResources.ParentalControl.Name, LangResources.ParentalControl.EnterYourPassword, null, null, null, 0, true, false);
            // Masks typed characters; the shared view keeps this input type for later prompts
            // unless they reset it.
            _view.Input.inputType = UIInput.InputType.Password;
            ShowView();
        }

        public void ShowAverageFPSIntervalInput()
        {
            _view.SetParameters(LangResources.Messages.EnterAverageFPSInterval, null, null, null, null, 0, true, false);
            // Reset explicitly because an earlier password prompt would leave the input masked.
            _view.Input.inputType = UIInput.InputType.Standard;
            _view.Input.validation = UIInput.Validation.Integer;
            ShowView();
        }

        public void ShowNicknameInput(string nickname, int maxChars, List<string> suggestedNicknames, bool showMessage = true)
        {
            // With an empty nickname and suggestions ["Rex","Mo"], the field is prefilled with
            // "Rex".
            if (string.IsNullOrEmpty(nickname) && suggestedNicknames != null && suggestedNicknames.Count > 0)
            {
                nickname = suggestedNicknames[0];
            }

            _showAds = false;
            _view.SetParameters(LangResources.Messages.EnterNameLabel, showMessage ? LangResources.Messages.EnterNameMessage : null, nickname, null, null, maxChars, true, true);

            // This placeholder is cleared in Hide so it does not carry over to other prompts.
            _view.Input.defaultText = LangResources.Messages.EnterNameLabel;

            ShowView();
        }

        public void ShowSendConfirmationCodeAgain(string parentalControlEmail)
        {
            _showAds = false;
            _view.SetParameters(LangResources.ParentalControl.Name, LangResources.ParentalControl.ResendConfirmationCode, parentalControlEmail, null, null, 0, true, false);
            ShowView();
        }

        public override void Hide()
        {
            _view.Input.defaultText = null;
            base.Hide();
        }

        protected virtual void ViewOnClosed(WindowButtonType windowButtonType)
        {
            // Only the Positive button hides the modal here (Negative and Escape close it through
            // the escape handling); every button reaches the listener below with the typed text.
            if (windowButtonType == WindowButtonType.Positive)
                Close(false);

            // Reset before notifying, so a prompt opened from the listener keeps its own ad
            // setting.
            _showAds = true;
            OnClosed(windowButtonType, _view.InputText);
        }

        private void OnClosed(WindowButtonType button, string text)
        {
            // Copied to a local so the null check and the call use the same delegate.
            var handler = _closed;
            if (handler != null) handler(button, text);
        }


    }
}
