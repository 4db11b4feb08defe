/*
 * Extends the dialog window with a checkbox and its caption placed under the message. The caller
 * sets all texts through SetParameters and afterwards reads the tick through Value.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.DialogCheckboxWindow
{
    /// <summary>
    /// Dialog with a checkbox under the message; each SetParameters starts it unticked.
    /// </summary>
    public class DialogCheckboxWindowView : DialogWindowView, IDialogCheckboxWindowView
    {
        [Specify("Checkbox")]
        private UIToggle _checkbox;

        [Specify("Checkbox/Label")]
        private UILabel _checkboxLabel;

        public DialogCheckboxWindowView(
            [Resource("Prefabs/View/Shared/Windows/DialogCheckboxWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
        }

        /// <summary>
        /// Read straight from the toggle, so it shows whatever the player last set rather than a
        /// value this class keeps.
        /// </summary>
        public bool Value
        {
            get { return _checkbox.value; }
        }

        public void SetParameters(string windowName, string messageText, string checkboxText,
            string positiveButton = null, string negativeButton = null)
        {
            // The button captions are passed on to the dialog unchanged, null included, before the
            // checkbox text is set.
            base.SetParameters(windowName, messageText, positiveButton, negativeButton);
            _checkboxLabel.text = checkboxText;
            _checkbox.value = false;
        }
    }
}
