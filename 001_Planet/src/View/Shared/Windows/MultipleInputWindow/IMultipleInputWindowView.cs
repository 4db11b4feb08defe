/*
 * Input window with three inputs and a neutral button. It is configured with a
 * MultipleInputWindowView.Configuration, bound to a view model, and can be cleared.
 */
using Planet.Model.View.Windows;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.InputWindow;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.Windows.MultipleInputWindow
{
	public interface IMultipleInputWindowView : IInputWindowView
	{
		UIInputAdvanced FirstInput { get; }
		UIButtonAdv NeutralButton { get; }
		UIInputAdvanced SecondInput { get; }
		UIInputAdvanced ThirdInput { get; }
		void Clear();
		void SetConfiguration(MultipleInputWindowView.Configuration configuration);
		void SetModel(IMultipleInputWindowViewModel model);
	}
}
