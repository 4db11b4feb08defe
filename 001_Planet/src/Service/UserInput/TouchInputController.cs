using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.View.Game.HUD.Controls;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Turns the on-screen controls into movement: the move pad moves, the jump button jumps (or
    /// rises while flying) and the sneak button toggles sneaking. The controls' screen areas are
    /// handed to the finger input service so touches there do not dig or look around. With the
    /// keyboard controls view only the crosshair and indicators are shown.
    /// </summary>
    public abstract class TouchInputController : ViewController, ITouchInputController
    {
        private readonly IControlsView _controlsView;
        private readonly ITouchControlsView _touchControlsView;
        private readonly IFingerInputService _fingerInputService;

        protected TouchInputController(IControlsView controlsView,
                                       IDelayedStartLauncher delayedStartLauncher,
                                       IFingerInputService fingerInputService)
            : base(controlsView)
        {
            _controlsView = controlsView;
            _fingerInputService = fingerInputService;

            _touchControlsView = controlsView as ITouchControlsView;
            if (_touchControlsView != null)
            {
                _touchControlsView.PositionChanged += ControlsViewOnPositionChanged;
                _touchControlsView.JumpButtonPress += ControlsViewOnJumpButtonPress;
                _touchControlsView.SneakButtonClick += ControlsViewOnSneakButtonClick;
                _touchControlsView.Ready += ControlsViewOnReady;
            }
        }

        public event Action<Vector2> Move;

        public event Action<bool> FlyUp;

        public event Action<bool> FlyDown;

        public event Action<bool> FlyModeSet;

        public event Action<bool> SneakModeSet;

        /// <summary>
        /// Closing lets go of every held control, so the player does not keep walking or rising.
        /// </summary>
        public override void Close(bool forcibly = false)
        {
            base.Close(forcibly);
            OnMove(Vector2.zero);
            OnFlyUp(false);
        }

        public override IList<IReleasable> Release()
        {
            if (_touchControlsView != null)
            {
                _touchControlsView.PositionChanged -= ControlsViewOnPositionChanged;
                _touchControlsView.JumpButtonPress -= ControlsViewOnJumpButtonPress;
                _touchControlsView.SneakButtonClick -= ControlsViewOnSneakButtonClick;
                _touchControlsView.Ready -= ControlsViewOnReady;
            }

            Move = null;
            FlyUp = null;
            FlyDown = null;
            FlyModeSet = null;
            SneakModeSet = null;

            var releasables = base.Release();
            releasables.Add(_controlsView);
            return releasables;
        }

        protected void OnFlyDown(bool state)
        {
            var handler = FlyDown;
            if (handler != null) handler(state);
        }

        protected void OnFlyModeSet(bool isFlying)
        {
            var handler = FlyModeSet;
            if (handler != null) handler(isFlying);
        }

        private void ControlsViewOnJumpButtonPress(bool state)
        {
            OnFlyUp(state);
        }

        private void ControlsViewOnPositionChanged(Vector2 position)
        {
            OnMove(position);
        }

        /// <summary>
        /// The dead areas are known only after the controls are laid out, which happens again on
        /// every offset, scale or hand change.
        /// </summary>
        private void ControlsViewOnReady()
        {
            _fingerInputService.SetControlsDeadAreas(_touchControlsView.DeadAreas);
        }

        private void ControlsViewOnSneakButtonClick()
        {
            _controlsView.IsSneakMode = !_controlsView.IsSneakMode;

            var handler = SneakModeSet;
            if (handler != null) handler(_controlsView.IsSneakMode);
        }

        private void OnFlyUp(bool state)
        {
            var handler = FlyUp;
            if (handler != null) handler(state);
        }

        private void OnMove(Vector2 position)
        {
            var handler = Move;
            if (handler != null) handler(position);
        }
    }
}
