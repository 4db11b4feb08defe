/*
 * Extends the base touch controller with the fly and sneak buttons of a creative controls view. A
 * fly click toggles the view's fly flag and reports the new value through OnFlyModeSet. A sneak
 * press or release is forwarded as OnFlyDown. Release unhooks both buttons before the base class
 * releases its own resources.
 */
using System.Collections.Generic;

using Planet.Controller;
using Planet.View.Game.HUD.Controls;

using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public class CreativeTouchInputController : TouchInputController, ICreativeTouchInputController
    {
        private readonly ICreativeControlsView _creativeControlsView;

        public CreativeTouchInputController(IControlsView controlsView,
                                            IDelayedStartLauncher delayedStartLauncher,
                                            IFingerInputService fingerInputService)
            : base(controlsView, delayedStartLauncher, fingerInputService)
        {
            // The cast throws InvalidCastException unless the injected view implements
            // ICreativeControlsView.
            _creativeControlsView = (ICreativeControlsView)controlsView;
            _creativeControlsView.FlyButtonClick += ControlsViewOnFlyButtonClick;
            _creativeControlsView.SneakButtonPress += ControlsViewOnSneakButtonPress;
        }

        public void SetFlyMode(bool flyMode)
        {
            _creativeControlsView.IsFlyMode = flyMode;
        }

        private void ControlsViewOnFlyButtonClick()
        {
            // The view's flag is the only fly state. Reading it back after toggling ensures the
            // reported value matches what the view now holds.
            _creativeControlsView.IsFlyMode = !_creativeControlsView.IsFlyMode;
            OnFlyModeSet(_creativeControlsView.IsFlyMode);
        }

        private void ControlsViewOnSneakButtonPress(bool state)
        {
            OnFlyDown(state);
        }

        /// <summary>
        /// Detaches from the view first so button events cannot reach this controller while the
        /// base release runs.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            _creativeControlsView.FlyButtonClick -= ControlsViewOnFlyButtonClick;
            _creativeControlsView.SneakButtonPress -= ControlsViewOnSneakButtonPress;
            return base.Release();
        }
    }

    public interface ICreativeTouchInputController : ITouchInputController
    {
        #region Methods

        /// <summary>
        /// Set Fly Mode
        /// </summary>
        /// <param name="flyMode"></param>
        void SetFlyMode(bool flyMode);

        #endregion
    }
}
