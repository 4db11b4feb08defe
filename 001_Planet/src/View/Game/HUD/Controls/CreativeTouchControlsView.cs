/*
 * Touch HUD controls for creative mode that add a fly button beside jump and sneak. While fly mode
 * is on, the jump and sneak buttons swap positions and get arrow icons. Jump clicks are ignored
 * and sneak clicks no longer toggle sneaking. Sneak press and release states go out through
 * SneakButtonPress instead. Fly button clicks are only forwarded through FlyButtonClick; the mode
 * itself changes only through the IsFlyMode setter.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.Controls
{
    public class CreativeTouchControlsView : TouchControlsView, ICreativeControlsView
    {
        /// <summary>
        /// Starting places of the jump and sneak buttons, captured so fly mode can swap them and
        /// turning it off can restore them.
        /// </summary>
        private readonly Vector3 _bottomButtonPosition;
        private readonly Vector3 _topButtonPosition;
        private bool _isFlyMode;
        public CreativeTouchControlsView([Resource ("Prefabs/View/Game/HUD/Controls", ScenePath = "UI Root/Game")] TestableGameObject obj,
            IJoystick joystick, IUIRootInheritor uiRootInheritor)
            : base(obj, joystick, uiRootInheritor)
        {
            FlyButton.DisableClickSound();
            _topButtonPosition = SneakButton.transform.localPosition;
            _bottomButtonPosition = JumpButton.transform.localPosition;
            FlyButton.Clicked += FlyButtonOnClick;
            SneakButton.Pressed += SneakButtonOnPress;
        }

        public event Action FlyButtonClick;
        public event Action<bool> SneakButtonPress;

        public bool IsFlyMode
        {
            get { return _isFlyMode; }
            set
            {
                FlyButton.Active = value;

                if (value)
                {
                    // Leaves sneak mode first. This works because _isFlyMode is assigned last, so
                    // the SneakButtonOnClick override still sees fly mode off and lets the base
                    // toggle run.
                    if (IsSneakMode)
                        SneakButtonOnClick();
                    JumpButton.SetIconSprite(
                        spriteName: "JoystickArrow2",
                        leftAnchorPoint: new UIRect.AnchorPoint(0.5f) {absolute = -37},
                        rightAnchorPoint: new UIRect.AnchorPoint(0.5f) {absolute = 37},
                        topAnchorPoint: new UIRect.AnchorPoint(0.5f) {absolute = -32},
                        bottomAnchorPoint: new UIRect.AnchorPoint(0.5f) {absolute = 32});
                    SneakButton.SetIconSprite("JoystickArrow2");
                    // The sneak icon uses the same arrow as jump, turned 180 degrees to point the
                    // other way.
                    SneakButton.Icon.transform.localRotation = Quaternion.Euler(0, 0, 180);
                    // Jump takes the sneak button's captured top position and sneak takes jump's
                    // bottom one.
                    JumpButton.transform.localPosition = _topButtonPosition;
                    SneakButton.transform.localPosition = _bottomButtonPosition;
                }
                else
                {
                    JumpButton.Reset();
                    SneakButton.Reset();
                    // Undoes the fly-mode layout: the rotation is cleared and each button returns
                    // to its captured position.
                    SneakButton.Icon.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    JumpButton.transform.localPosition = _bottomButtonPosition;
                    SneakButton.transform.localPosition = _topButtonPosition;
                }
                _isFlyMode = value;
            }
        }

        private void OnFlyButtonClick()
        {
            var handler = FlyButtonClick;
            if (handler != null)
                handler();
        }

        private void FlyButtonOnClick()
        {
            OnFlyButtonClick();
        }

        /// <summary>
        /// Both the joystick's jump and the jump button are ignored while flying.
        /// </summary>
        protected override void JoystickOnJumpButtonClicked()
        {
            if (!IsFlyMode)
                OnJumpButtonClick();
        }

        protected override void JumpButtonOnClick()
        {
            if (!IsFlyMode)
                OnJumpButtonClick();
        }

        protected override void SneakButtonOnClick()
        {
            if (!IsFlyMode)
                base.SneakButtonOnClick();
        }

        /// <summary>
        /// Presses are reported only in fly mode, where sneak clicks are suppressed.
        /// </summary>
        protected virtual void SneakButtonOnPress(bool state)
        {
            if (IsFlyMode)
                OnSneakButtonPress(state);
        }

        private void OnSneakButtonPress(bool state)
        {
            var handler = SneakButtonPress;
            if (handler != null)
                handler(state);
        }

        public override IList<IReleasable> Release()
        {
            // Clears subscribers before the base release.
            FlyButtonClick = null;
            SneakButtonPress = null;
            return base.Release();
        }
    }
}
