/*
 * Shows a screenshot window for a given texture with ads always off, and relays its result. The
 * view's Closed event reaches ViewOnClosed, which for every button forwards the button, message
 * and texture unchanged to the single Closed subscriber, without calling Close itself.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums.View;
using Planet.Tools;
using Planet.View;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.ScreenshotWindow;
using UnityEngine;

namespace Planet.Controller.Shared.Windows.ScreenshotWindow
{
	class ScreenshotWindowController : InputWindowController, IScreenshotWindowController
	{
		private Action<WindowButtonType, string, Texture2D> _closed;

		public ScreenshotWindowController(IViewStack viewStack, IScreenshotWindowView view, IModalViewStack modalViewStack, IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
		{
			View.Closed += ViewOnClosed;
		}

		protected override bool ShowAds { get { return false; } }

		public new IScreenshotWindowView View { get { return (IScreenshotWindowView)base.View; } }

		public event Action<WindowButtonType, string, Texture2D> Closed
		{
            add
            {
				// Setting the field to null before adding keeps one subscriber, so subscribing
				// again replaces the previous handler.
				_closed = null;
				_closed += value;
            }
            remove
            {
				_closed -= value;
            }
        }

		public void Show(Texture2D texture)
		{
			View.SetParameters(texture);
			ShowView(true);
		}

		private void ViewOnClosed(WindowButtonType buttonType, string message, Texture2D texture)
		{
			OnClosed(buttonType, message, texture);
		}

		private void OnClosed(WindowButtonType buttonType, string message, Texture2D texture)
		{
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler is removed in between.
            var handler = _closed;
			if (handler != null)
				handler(buttonType, message, texture);
		}

	}
}
