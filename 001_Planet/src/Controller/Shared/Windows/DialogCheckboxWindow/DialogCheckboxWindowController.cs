using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Shared.Windows.DialogCheckboxWindow;

namespace Planet.Controller.Shared.Windows.DialogCheckboxWindow
{
    /// <summary>
    /// Represents the dialog checkbox window controller
    /// </summary>
    public class DialogCheckboxWindowController : DialogWindowController, IDialogCheckboxWindowController
    {
        #region Fields

        /// <summary>
        /// The dialog checkbox window view object
        /// </summary>
        private readonly IDialogCheckboxWindowView _view;

        /// <summary>
        /// The closed event handler
        /// </summary>
        private Action<WindowButtonType, bool> _closed;
 
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogCheckboxWindowController"/> class
        /// </summary>
        /// <param name="viewStack">The view stack object</param>
        /// <param name="view">The dialog checkbox window view object</param>
        /// <param name="modalViewStack">The modal view stack object</param>
        /// <param name="adsToolsController">The ads tools controller object</param>
        public DialogCheckboxWindowController(IViewStack viewStack, IDialogCheckboxWindowView view, IModalViewStack modalViewStack, IAdsToolsController adsToolsController) 
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            // The typed view is kept because the checkbox value must be read when the window
            // closes.
            _view = view;
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the modal window closed event
        /// </summary>
        protected virtual void OnClosed(WindowButtonType windowButtonType, bool value)
        {
            var handler = _closed;
            if (handler != null) handler(windowButtonType, value);
        }

        #endregion

        #region Event

        /// <summary>
        /// Occurs when the modal window is closed
        /// </summary>
        public event Action<WindowButtonType, bool> Closed
        {
            add
            {
                // Adding a handler replaces the previous one, so only the latest caller receives
                // the close result.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        #endregion


        #region Shows

        /// <summary>
        /// Shows changes rollback dialog
        /// </summary>
        /// <param name="ttlValue">Ttl label value after chunk rent</param>
        public void ShowChangesRollbackDialog(string ttlValue)
        {
            // Both dialogs offer a "never shown" checkbox, and its state is reported through
            // Closed together with the button pressed.
            _view.SetParameters(Messages.ChangesRollback, string.Format(Messages.ChangesRollbackMessage, ttlValue), Messages.NeverShown, 
                ChunkRent.RentChunk, Planet.Enums.LangResources.Windows.Cancel);

            ShowView();
        }

        /// <summary>
        /// Shows survival spawn zone restriction dialog
        /// </summary>
        public void ShowSpawnZoneSurvivalRestrictionDialog()
        {
            _view.SetParameters(ChunkRent.SpawnZoneBuild, Messages.ArrowDescriptionSurvival, Messages.NeverShown,
                Planet.Enums.LangResources.Windows.Ok, Planet.Enums.LangResources.Windows.Cancel);

            ShowView();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the view closed event
        /// </summary>
        /// <param name="windowButtonType">The window button type</param>
        protected override void ViewOnClosed(WindowButtonType windowButtonType)
        {
            // The base handler runs first, then subscribers receive the button along with the
            // checkbox value read from the view at that moment.
            base.ViewOnClosed(windowButtonType);

            OnClosed(windowButtonType, _view.Value);
        }
        #endregion
    }
}
