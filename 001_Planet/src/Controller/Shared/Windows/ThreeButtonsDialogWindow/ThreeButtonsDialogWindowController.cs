/*
 * Extends the two-button dialog controller with a layout chosen from
 * ThreeButtonsDialogWindowView.Configuration: a third, neutral button and a checkbox. Its private
 * Show sets the configuration, then six texts, then shows the view; it does not go through the
 * base Show, so no argument is stored for ClosedWithArg. When a button is pressed, the override
 * reads the checkbox, lets the base class close the window and raise its own events, then calls
 * the single handler of this class's Closed.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Shared.Windows.ThreeButtonDialogWindow;

namespace Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow
{
    /// <summary>
    /// Dialogs with up to three buttons and an optional checkbox; Closed reports the button
    /// pressed together with the checkbox state.
    /// </summary>
    public class ThreeButtonsDialogWindowController : DialogWindowController, IThreeButtonsDialogWindowController
    {
        /// <summary>
        /// Kept with its three-button type for SetConfiguration, the six-text SetParameters and the
        /// checkbox Value.
        /// </summary>
        private readonly IThreeButtonsDialogWindowView _view;
        /// <summary>
        /// Holds at most one handler, because each add replaces it; it is cleared after every
        /// close.
        /// </summary>
        private Action<WindowButtonType, bool> _closed;

        public ThreeButtonsDialogWindowController(IViewStack viewStack, IThreeButtonsDialogWindowView view,
            IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        /// <summary>
        /// Adding a handler replaces the previous one, so only the caller that showed the dialog
        /// hears its result, once.
        /// </summary>
        public new event Action<WindowButtonType, bool> Closed
        {
            add
            {
                // Clearing before adding keeps one handler: a second subscription replaces the
                // first instead of joining it.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        public void ShowApplicationCrashedLastTimeDialog(int startLookRadius, int finalLookRadius)
        {
            // The Default configuration is passed with empty checkbox and neutral texts; Play is
            // positive and View distance is negative.
            Show(ThreeButtonsDialogWindowView.Configuration.Default,
                WindowTexts.Dialog("ApplicationCrashedLastTime"),
                WindowTexts.Dialog("ApplicationCrashedLastTimeMessage", startLookRadius, finalLookRadius),
                string.Empty, WindowTexts.Dialog("PlayButton"), WindowTexts.Dialog("ViewDistanceButton"), string.Empty);
        }

        public void ShowChangeInSpawnZoneWithRentableChunksAvailableDialog()
        {
            // All shows the checkbox and all three buttons, with the closest-chunk choice as the
            // neutral one.
            Show(ThreeButtonsDialogWindowView.Configuration.All,
                WindowTexts.Dialog("ChangeInSpawnZone"),
                WindowTexts.Dialog("ChangeInSpawnZoneWithRentableChunksAvailableMessage"),
                Messages.NeverShown, ChunkRent.RentChunk, Planet.Enums.LangResources.Windows.Cancel, WindowTexts.Dialog("ClosestChunkButton"));
        }

        public void ShowModifyRentedChunkRestrictionDialog()
        {
            Show(ThreeButtonsDialogWindowView.Configuration.NeutralButton,
                WindowTexts.Dialog("ModifyRentedChunkRestriction"),
                WindowTexts.Dialog("ModifyRentedChunkRestrictionMessage"),
                string.Empty, ChunkRent.RentChunk, Planet.Enums.LangResources.Windows.Cancel, WindowTexts.Dialog("ClosestChunkButton"));
        }

        public void ShowSpawnZoneRestrictionDialog()
        {
            // The Checkbox configuration gets a null neutral caption, since this dialog has only
            // two buttons.
            Show(ThreeButtonsDialogWindowView.Configuration.Checkbox,
                ChunkRent.SpawnZoneBuild,
                WindowTexts.Dialog("SpawnZoneRestrictionMessage"),
                Messages.NeverShown, ChunkRent.RentChunk, Planet.Enums.LangResources.Windows.Cancel, null);
        }

        protected override void ViewOnClosed(WindowButtonType windowButtonType)
        {
            // The checkbox is read before the window closes and resets.
            var value = _view.Value;
            // The base handler runs first, so listeners of the base Closed and ClosedWithArg hear
            // the close before this class's handler.
            base.ViewOnClosed(windowButtonType);
            var handler = _closed;
            _closed = null;
            if (handler != null)
            {
                handler(windowButtonType, value);
            }
        }

        private void Show(ThreeButtonsDialogWindowView.Configuration configuration, string windowName, string messageText,
            string checkboxText, string positiveButton, string negativeButton, string neutralButton)
        {
            // The configuration is set before the texts and before the view is shown.
            _view.SetConfiguration(configuration);
            _view.SetParameters(windowName, messageText, checkboxText, positiveButton, negativeButton, neutralButton);
            ShowView();
        }
    }
}
