using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;

namespace Planet.Service.ModalWindowsService
{
    /// <summary>
    /// The shared modal windows every screen shows its questions and messages in.
    /// </summary>
    public interface IWindowsService
    {
        IDialogCheckboxWindowController DialogCheckboxWindowController { get; }
        IDialogWindowController DialogWindowController { get; }
        IInputWindowController InputWindowController { get; }
        IMessageWindowController MessageWindowController { get; }
        ISliderWindowController SliderWindowController { get; }
        IThreeButtonsDialogWindowController ThreeButtonsDialogWindowController { get; }

        /// <summary>
        /// Whether any modal window is open now.
        /// </summary>
        bool IsAnyModalWindowShown { get; }

        /// <summary>
        /// Closes every one of these windows that is open.
        /// </summary>
        void HideOpenedWindows();
    }
}
