/*
 * Drives the online help screen. The link table decides which buttons the view offers, and each
 * click is logged and then opens the button's link. The report-problem button opens a lazily
 * created window instead. When that window is closed positively, the report is sent if the email
 * is valid. Otherwise a confirmation dialog for a missing email or an incorrect-email dialog
 * appears, and each dialog either sends anyway or reopens the window. Each Closed subscription is
 * added just before Show and removed in the handler, so a handler runs once per showing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Enums.View;
using Planet.Service.ModalWindowsService;
using Planet.Tools;
using Planet.View;
using Planet.View.MainMenu.OnlineHelpView;
using UnityEngine;

namespace Planet.Controller.OnlineHelp
{
    public class OnlineHelpController : OffsettableViewController, IOnlineHelpController
    {
        /// <summary>
        /// Button type to link; entries with an empty link are treated as unavailable and are not
        /// enabled in the view.
        /// </summary>
        private readonly Dictionary<HelpType, string> _buttonsActions = new Dictionary<HelpType, string>
        {
            {HelpType.Wiki, "http://wiki.example/wiki/Main_Page"},
            {HelpType.Videos, "https://videos.example/channel/help-videos"},
            {HelpType.Support, string.Empty},
            {HelpType.Forum,  string.Empty},
            {HelpType.WebSite,  string.Empty},
            {HelpType.Updates,  string.Empty},
            {HelpType.Facebook, "https://social.example/game-page"},
            {HelpType.Twitter, "https://microblog.example/game_news"},
            {HelpType.Everyplay, "https://replays.example/game/home"}
        };

        private readonly IOnlineHelpView _view;
        private readonly IViewControllerFactory _viewControllerFactory;
        private readonly IWindowsService _windowsService;
        private IReportProblemWindowController _reportProblemWindowController;

        public OnlineHelpController(IViewStack viewStack, IOnlineHelpView view, IViewControllerFactory viewControllerFactory, IWindowsService windowsService, IAdsToolsController adsToolsController) : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _viewControllerFactory = viewControllerFactory;
            _windowsService = windowsService;
            _view.ButtonClicked += ViewOnButtonClicked;
            // HelpType is combined as flags; for example, if only two entries had links, the view
            // would get those two bits and a count of 2.
            HelpType availableButtons = HelpType.None;
            foreach (var buttonsAction in _buttonsActions)
            {
                if (!string.IsNullOrEmpty(buttonsAction.Value))
                {
                    availableButtons |= buttonsAction.Key;
                }
            }
            _view.Initialize(availableButtons, _buttonsActions.Values.Count(b=>!string.IsNullOrEmpty(b)));
        }

        /// <summary>
        /// Created on first use and reused afterwards, so subscriptions and state carry over
        /// between showings.
        /// </summary>
        private IReportProblemWindowController ReportProblemWindowController
        {
            get { return _reportProblemWindowController ?? (_reportProblemWindowController = _viewControllerFactory.CreateReportProblemWindowController()); }
        }

        private void ViewOnButtonClicked(HelpType type)
        {
            AnalyticsWrapper.LogEventWithParameters("OnlineHelpView", new Dictionary<string, string>()
            {
                { "button", type.ToString()}
            });
            if (type == HelpType.ReportProblem)
            {
                ReportProblemWindowController.Closed += ReportProblemWindowControllerOnClosed;
                ReportProblemWindowController.Show();
                return;
            }

            // The indexer throws KeyNotFoundException for a type with no entry, and an entry with
            // an empty link reaches OpenURL unchanged.
            UnityEngine.Application.OpenURL(_buttonsActions[type]);
        }

        /// <summary>
        /// Unsubscribes first, so reopening the window later needs a fresh subscription. Negative
        /// and Neutral just close, while an unknown button type throws. The trimmed email and
        /// message are bundled together so that the follow-up dialog can send or refill them.
        /// </summary>
        private void ReportProblemWindowControllerOnClosed(WindowButtonType windowButtonType, string message, string email)
        {
            ReportProblemWindowController.Closed -= ReportProblemWindowControllerOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    message = message.Trim();
                    email = email.Trim();
                    if (IsValid(email))
                    {
                        ProblemReportSender.SendReportAProblem(email, message);
                    }
                    else
                    {
                        var reportData = new Couple<string, string>(email, message);
                        // An empty email gets the send-without-email confirmation; any other
                        // invalid email gets the incorrect-email dialog.
                        if (email == string.Empty)
                        {
                            _windowsService.DialogWindowController.ClosedWithArg += ConfirmationSendReportWithoutEmailDialogClosed;
                            _windowsService.DialogWindowController.ShowConfirmationSendReportWithoutEmailDialog(reportData);
                        }
                        else
                        {
                            _windowsService.DialogWindowController.ClosedWithArg += ReportProblemIncorrectEmailDialogClosed;
                            _windowsService.DialogWindowController.ShowReportProblemIncorrectEmailDialog(reportData);
                        }
                    }
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>
        /// Positive sends with the unvalidated email and closes the window. Negative or Neutral
        /// reopen the window prefilled with the entered email. Any other button type does nothing.
        /// </summary>
        private void ReportProblemIncorrectEmailDialogClosed(WindowButtonType windowButtonType, object reportData)
        {
            var couple = (Couple<string, string>) reportData;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    if (couple != null)
                    {
                        ProblemReportSender.SendReportAProblem(couple.First, couple.Second);
                        ReportProblemWindowController.Close();
                    }
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    ReportProblemWindowController.Closed += ReportProblemWindowControllerOnClosed;
                    ReportProblemWindowController.Show(couple.First);
                    break;
            }
        }

        /// <summary>
        /// Positive sends the report without an email; Negative or Neutral reopen an empty report
        /// window.
        /// </summary>
        private void ConfirmationSendReportWithoutEmailDialogClosed(WindowButtonType windowButtonType, object reportData)
        {
            var couple = (Couple<string, string>) reportData;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    if (couple != null)
                    {
                        ProblemReportSender.SendReportAProblem(couple.First, couple.Second);
                    }
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    ReportProblemWindowController.Closed += ReportProblemWindowControllerOnClosed;
                    ReportProblemWindowController.Show();
                    break;
            }
        }

        /// <summary>
        /// Case-insensitive match of the whole string, anchored by \A and \Z. A dotted local part
        /// is followed by @ and then at least one dot-terminated domain label and a final label
        /// that cannot start or end with a hyphen, so a domain without a dot fails.
        /// </summary>
        private bool IsValid(string emailaddress)
        {
            return Regex.IsMatch(emailaddress, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }  
    }
}
