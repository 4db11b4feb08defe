/*
 * Shows a problem-report window with an email text resource and an optional prefilled email, and
 * ads are always off. The view's Closed event goes through ViewOnClosed, which calls Close(false)
 * only for the positive button and then passes the button, message and email to the single Closed
 * subscriber.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums.View;
using Planet.Tools;
using Planet.View;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.ReportProblemView;

namespace Planet.Controller.Shared.Windows.ReportProblemWindow
{
	class ReportProblemWindowController : InputWindowController, IReportProblemWindowController
	{
		private Action<WindowButtonType, string, string> _closed;

		public ReportProblemWindowController(IViewStack viewStack, IReportProblemView view, IModalViewStack modalViewStack, IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
		{
			View.Closed += ViewOnClosed;
		}

		public event Action<WindowButtonType, string, string> Closed
		{
            add
            {
				// Nulling first means a new subscription replaces any earlier one.
				_closed = null;
				_closed += value;
            }
            remove
            {
				_closed -= value;
            }
        }

		public void Show(string email = null)
		{
			View.SetParameters(Enums.LangResources.Messages.EmailForFeedback, email);
			ShowView(true);
		}

		private void ViewOnClosed(WindowButtonType windowButtonType, string message, string email)
		{
			if (windowButtonType == WindowButtonType.Positive)
			{
                Close(false);
            }
			OnClosed(windowButtonType, message, email);
		}

		/// <summary>
		/// Re-casts base.View so the constructor can subscribe to the three-argument Closed event
		/// of IReportProblemView.
		/// </summary>
		public new IReportProblemView View { get { return (IReportProblemView)base.View; } }

		protected override bool ShowAds { get { return false; } }

		private void OnClosed(WindowButtonType buttonType, string message, string email)
		{
            var handler = _closed;
			if (handler != null)
				handler(buttonType, message, email);
		}
	}
}
