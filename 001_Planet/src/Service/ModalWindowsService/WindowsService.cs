/*
 * Holds the six shared modal window controllers it is given once at construction and hands out
 * those same instances to every caller. Whether a window is open is answered two ways:
 * IsAnyModalWindowShown asks the modal view stack, while HideOpenedWindows asks each of the six
 * controllers for IsShown and closes those that say yes.
 */
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;
using Planet.View;

namespace Planet.Service.ModalWindowsService
{
    /// <summary>
    /// Hands out the one instance of each shared modal window; a window is open while it is on the
    /// modal view stack.
    /// </summary>
    public class WindowsService : IWindowsService
    {
        /// <summary>
        /// Read only by IsAnyModalWindowShown; nothing in this class pushes onto the stack or pops
        /// from it.
        /// </summary>
        private readonly IModalViewStack _modalViewStack;

        public WindowsService(IModalViewStack modalViewStack,
            IDialogWindowController dialogWindowController,
            IDialogCheckboxWindowController dialogCheckboxWindowController,
            IMessageWindowController messageWindowController,
            IThreeButtonsDialogWindowController threeButtonsDialogWindowController,
            IInputWindowController inputWindowController,
            ISliderWindowController sliderWindowController)
        {
            InputWindowController = inputWindowController;
            SliderWindowController = sliderWindowController;
            _modalViewStack = modalViewStack;
            DialogWindowController = dialogWindowController;
            DialogCheckboxWindowController = dialogCheckboxWindowController;
            MessageWindowController = messageWindowController;
            ThreeButtonsDialogWindowController = threeButtonsDialogWindowController;
        }

        /// <summary>
        /// These six properties are set only in the constructor, so they keep the same controllers
        /// for the service's whole lifetime.
        /// </summary>
        public IDialogCheckboxWindowController DialogCheckboxWindowController { get; private set; }
        public IDialogWindowController DialogWindowController { get; private set; }
        public IInputWindowController InputWindowController { get; private set; }
        public ISliderWindowController SliderWindowController { get; private set; }
        public IMessageWindowController MessageWindowController { get; private set; }
        public IThreeButtonsDialogWindowController ThreeButtonsDialogWindowController { get; private set; }

        public bool IsAnyModalWindowShown
        {
            // Asks the stack itself rather than the six controllers, so the answer follows
            // whatever the stack holds.
            get { return _modalViewStack.Any(); }
        }

        public void HideOpenedWindows()
        {
            // Built anew on each call from the properties, so the windows are checked and closed
            // in this order; each controller must be an IViewController for the array to hold it.
            var windows = new IViewController[]
            {
                DialogWindowController, DialogCheckboxWindowController, MessageWindowController,
                ThreeButtonsDialogWindowController, InputWindowController, SliderWindowController
            };
            for (var i = 0; i < windows.Length; i++)
            {
                if (windows[i].IsShown)
                {
                    windows[i].Close();
                }
            }
        }
    }
}
