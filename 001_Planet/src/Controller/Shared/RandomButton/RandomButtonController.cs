using System;
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.RandomButton;
using Uniject.Interface;

namespace Planet.Controller.Shared.RandomButton
{
    /// <summary>
    /// Represents th random button controller object
    /// </summary>
    internal class RandomButtonController : ViewController, IRandomButtonController
    {
        #region Fields

        /// <summary>
        /// The random button view
        /// </summary>
        private IRandomButtonView _view;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomButtonController"/> class
        /// </summary>
        /// <param name="view">The view object</param>
        public RandomButtonController(IRandomButtonView view)
            : base(view)
        {
            _view = view;

            // The view's click is forwarded through this controller's own Clicked event, so
            // subscribers never reach the view directly.
            _view.Clicked += ViewOnClicked;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the view is clicked
        /// </summary>
        public event Action Clicked;

        #endregion

        #region Public methods

        /// <summary>
        /// Sets the parameters for this controller
        /// </summary>
        /// <param name="text">The random button text</param>
        /// <param name="animationSeconds">The text animation for the random button</param>
        /// <param name="anchorAdvanced">The anchor object</param>
        public void SetParameters(string text, int animationSeconds = 0, AnchorAdvanced anchorAdvanced = null)
        {
            _view.SetParameters(text, animationSeconds);

            // A null anchor leaves the view's current anchoring untouched rather than clearing it.
            if (anchorAdvanced != null)
            {
                _view.SetAnchor(anchorAdvanced);
            }
        }

        /// <summary>
        /// Releases all the resources
        /// </summary>
        public override IList<IReleasable> Release()
        {
            // Subscribers are dropped before release so that a click arriving during teardown
            // reaches no one.
            Clicked = null;

            var releaseList = base.Release();
            // The view is handed back to the caller for release and the field is cleared, so this
            // controller must not touch the view after Release.
            releaseList.Add(_view);
            _view = null;

            return releaseList;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the view clicked event
        /// </summary>
        private void ViewOnClicked()
        {
            OnClicked();
        }

        #endregion

        #region Event invokators

        /// <summary>
        /// Handles the view clicked event
        /// </summary>
        private void OnClicked()
        {
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            var handler = Clicked;
            if (handler != null) handler();
        }

        #endregion
    }
}
