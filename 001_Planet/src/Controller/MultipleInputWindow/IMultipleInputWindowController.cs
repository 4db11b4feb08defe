/*
 * Modal contract for multi-field input windows: email confirmation, new password, parental-control
 * registration and resending a confirmation code. Closed returns the pressed button with the view
 * model.
 */
namespace Planet.Controller.MultipleInputWindow
{
    using System;
    using Enums.View;
    using Model.View.Windows;

    public interface IMultipleInputWindowController : IModalBaseViewController
    {
        event Action<WindowButtonType, IMultipleInputWindowViewModel> Closed;

        void ShowEmailConfirmationInput();

        /// <summary>
        /// model defaults to null here and in ShowParentalControlRegistration.
        /// </summary>
        void ShowNewPasswordInput(IMultipleInputWindowViewModel model = null);

        void ShowParentalControlRegistration(IMultipleInputWindowViewModel model = null);

        void ShowSendConfirmationCodeAgain();
    }
}
