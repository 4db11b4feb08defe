/*
 * Dialog with three buttons and four preset Show methods, one of which takes two look radii;
 * Closed reports the pressed WindowButtonType together with a bool.
 */
using System;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums.View;

namespace Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow {
    public interface IThreeButtonsDialogWindowController : IDialogWindowController {
        void ShowChangeInSpawnZoneWithRentableChunksAvailableDialog();
        event Action<WindowButtonType, bool> Closed;
        void ShowModifyRentedChunkRestrictionDialog();
        void ShowSpawnZoneRestrictionDialog();
        void ShowApplicationCrashedLastTimeDialog(int startLookRadius, int finalLookRadius);
    }
}
