/*
 * Problem-report dialog with a free-text message field, using the base input for an e-mail
 * address. Its OnClosed replaces the dialog's single-value result with a three-argument Closed
 * event that carries the button, the message and the address. DialogWindowView.Closed is never
 * raised by this view. The background is anchored to the UI root with side margins and given the
 * screen's aspect ratio.
 */
using System;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.ReportProblemView
{
    public class ReportProblemView : InputWindowView, IReportProblemView
    {
        const int MaxMailChars = 40;
        [Specify("EmailFeedbackLabel")] private UILabel _emailFeedbackLabel;
        [Specify("MessageInput")] private UIInput _messageInput;
        [Specify("Background")] private UIWidget _backgroundWidget;

        public ReportProblemView([Resource("Prefabs/View/Shared/Windows/ReportProblem", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont,
            IUnityEventService eventService) : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont, eventService) {
            _backgroundWidget.SetUnifiedAnchor(inheritor.Transform);
            // Leaves a 60-unit margin on each side. The height then follows the width through the
            // aspect ratio.
            _backgroundWidget.leftAnchor.absolute = 60;
            _backgroundWidget.rightAnchor.absolute = -60;
            _backgroundWidget.aspectRatio = (float)Screen.width / Screen.height;
            _backgroundWidget.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        }

        protected override void OnClosed(WindowButtonType result) {
            // The message comes from the separate message input, and the address from the base
            // input's text.
            OnClosed(result, _messageInput.value, InputText);
        }

        /// <summary>
        /// Hides the base Closed event, so subscribers must use this three-argument form.
        /// </summary>
        public event Action<WindowButtonType, string, string> Closed;

        public void SetParameters(string emailLabelString, string initialEmail) {
            _emailFeedbackLabel.text = emailLabelString;
            
            // A null address becomes empty. The address field gets the 40-character limit, the
            // TrueType font and focus.
            SetParameters(LangResources.Messages.ProblemReportTitle, LangResources.Messages.EnterMessage, initialEmail ?? string.Empty,
                LangResources.Messages.ReportTheProblem, LangResources.Windows.Cancel, MaxMailChars, focus: true, trueTypeFont: true);
        }

        void OnClosed(WindowButtonType buttonType, string message, string email) {
            var handler = Closed;
            if(handler != null) handler(buttonType, message, email);
        }
    }
}
