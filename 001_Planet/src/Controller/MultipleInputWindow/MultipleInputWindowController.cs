/*
 * Sets up one shared input window for prompts built from ParentalControl text resources
 * (confirmation code, new password, registration with email, resending a code) and reports how it
 * closed. Each Show method fills the view, picks a configuration, turns ads off and calls
 * ShowView. When the view raises Closed, ViewOnClosed fills the injected view model on a positive
 * button, restores ads, clears the view and hands that same model instance to the single Closed
 * subscriber.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.View.Windows;
using Planet.Tools;
using Planet.View;
using Planet.View.Shared.Windows.MultipleInputWindow;
using System;
using Planet.Tools.NGUIExtensions;

namespace Planet.Controller.MultipleInputWindow
{
	public class MultipleInputWindowController : ModalViewController, IMultipleInputWindowController
	{
		/// <summary>
		/// Flags combine bitwise, so errors on the first and third inputs together give First |
		/// Third = 1 | 4 = 5, while Ok (0) has no bit set.
		/// </summary>
		[Flags]
		public enum Errors
		{
			Ok     = 0,
			First  = 1 << 0,
			Second = 1 << 1,
			Third  = 1 << 2
		}

		private readonly IMultipleInputWindowViewModel	_multipleInputWindowViewModel;
		private readonly IMultipleInputWindowView		_view;
		private Action<WindowButtonType, IMultipleInputWindowViewModel> _closed;
		/// <summary>
		/// Every Show method clears this, and only ViewOnClosed sets it back, so ads stay
		/// suppressed from showing the window until it closes.
		/// </summary>
		private bool _showAds = true;

		public MultipleInputWindowController(IMultipleInputWindowView          view, IViewStack viewStack, IModalViewStack modalViewStack,
		IAdsToolsController adsToolsController, IMultipleInputWindowViewModel multipleInputWindowViewModel) : base(viewStack, modalViewStack, adsToolsController, view)
		{
			_view                          = view;
			_multipleInputWindowViewModel  = multipleInputWindowViewModel;
			_view.Closed				  += ViewOnClosed;
		}

		protected override bool ShowAds
		{
			get {
				// Ads need both the base rule and this window's flag, so either one being false
				// hides them.
				return  base.ShowAds && _showAds;
			}
		}

		public event Action<WindowButtonType, IMultipleInputWindowViewModel> Closed
		{
			add {
				// Nulling before adding keeps at most one subscriber, so a second subscription
				// replaces the first instead of running alongside it.
				_closed = null;
				_closed += value;
			}
			remove {
				_closed -= value;
			}
		}
		public void ShowEmailConfirmationInput()
		{
			_showAds = false;
			_view.SetParameters(ParentalControl.Name, ParentalControl.EnterConfirmationCode, null, null, null, 4, true, false);
			_view.FirstInput.keyboardType = UIInput.KeyboardType.NumberPad;
			_view.NeutralButton.Text = Windows.SendAgain;
			_view.SetConfiguration(MultipleInputWindowView.Configuration.NeutralButton);
			ShowView();
		}

		public void ShowNewPasswordInput(IMultipleInputWindowViewModel model = null)
		{
			_showAds = false;
			_view.SetParameters(ParentalControl.Name, ParentalControl.EnterNewPassword, null, null, null, 10, true, false);
			_view.FirstInput.defaultText                  = ParentalControl.EnterPasswordMessage;
			_view.SecondInput.MessageLabel.text           = ParentalControl.ConfirmPasswordLabel;
			_view.SecondInput.defaultText                 = ParentalControl.ConfirmPasswordMessage;
			_view.SecondInput.characterLimit              = 10;
			_view.SetConfiguration(MultipleInputWindowView.Configuration.SecondInput);
			_view.SecondInput.inputType = _view.Input.inputType = UIInput.InputType.Password;
			_view.SetModel(model);
			ShowView();
		}

		public void ShowParentalControlRegistration(IMultipleInputWindowViewModel model = null)
		{
			_showAds = false;
			// Unlike the other Show methods, this passes true as the seventh argument only when no
			// model is supplied.
			_view.SetParameters(ParentalControl.Name, ParentalControl.EnterPasswordLabel, null, null, null, 10, model == null, false);
			_view.SetConfiguration(MultipleInputWindowView.Configuration.SecondInput);
			_view.FirstInput.defaultText                  = ParentalControl.EnterPasswordMessage;
			_view.SecondInput.MessageLabel.text           = ParentalControl.ConfirmPasswordLabel;
			_view.SecondInput.defaultText                 = ParentalControl.ConfirmPasswordMessage;
			_view.SecondInput.characterLimit              = 10;
			_view.ThirdInput.MessageLabel.text            = ParentalControl.EnterEmailLabel;
			_view.ThirdInput.defaultText                  = ParentalControl.EnterEmailMessage;
			_view.ThirdInput.characterLimit               = 254;
			_view.SecondInput.inputType = _view.Input.inputType = UIInput.InputType.Password;
			_view.SetModel(model);
			ShowView();
		}

		public void ShowSendConfirmationCodeAgain()
		{
			_showAds = false;
			_view.SetParameters(ParentalControl.Name, ParentalControl.ResendConfirmationCode, null, null, null, 0, true, false);
			_view.SetConfiguration(MultipleInputWindowView.Configuration.FirstInput);
			ShowView();
		} 

		private void ViewOnClosed(WindowButtonType windowButtonType)
		{
			if (windowButtonType == WindowButtonType.Positive)
			{
				// Only a positive button writes the three input values into the model, always with
				// Errors.Ok. Other buttons leave the model's earlier contents, and the values are
				// read before _view.Clear() runs.
				_multipleInputWindowViewModel.Initialize(_view.FirstInput.value, _view.SecondInput.value, _view.ThirdInput.value, Errors.Ok);
				Close(false);
			}
            // This is reset for every button, so ShowAds falls back to the base rule once the
            // window has closed.
            _showAds = true;
			_view.Clear();
			OnClosed(windowButtonType, _multipleInputWindowViewModel);
		}

		private void OnClosed(WindowButtonType button, IMultipleInputWindowViewModel model)
		{
			// Copying the delegate to a local keeps a removal between the null check and the call
			// from causing a null invocation.
			var handler = _closed;
			if (handler != null)
				handler(button, model);
		}
	}
}
