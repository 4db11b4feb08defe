/*
 * Dialog contract with a checkbox whose Closed adds a bool to the pressed button. It shows a
 * spawn-zone survival restriction dialog or a rollback dialog given a TTL string.
 */
namespace Planet.Controller.Shared.Windows.DialogCheckboxWindow
{
    using System;
    using DialogWindow;
    using Enums.View;

    public interface IDialogCheckboxWindowController : IDialogWindowController
    {
        event Action<WindowButtonType, bool> Closed;
        
        void ShowSpawnZoneSurvivalRestrictionDialog();

        void ShowChangesRollbackDialog(string ttlValue);
    }
}
