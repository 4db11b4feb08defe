/*
 * Extends the input window with up to two more inputs and a neutral button, switched on by the
 * Configuration flags. The action buttons are re-anchored under the last visible input. The
 * original button anchors are captured once in the constructor and copied with a new target on
 * every SetConfiguration call. SetModel fills the three fields and marks the failing ones: it
 * schedules selection of the second and third inputs through DelayedStartLauncher, and for the
 * first it sets Focus so that Show selects it. Submit moves to the next empty enabled input before
 * closing with Positive, and the Return key does nothing here.
 */
using System;
using Planet.Controller;
using Planet.Controller.MultipleInputWindow;
using Planet.Enums.View;
using Planet.Model.View.Windows;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.MultipleInputWindow
{
    public class MultipleInputWindowView : InputWindowView, IMultipleInputWindowView
    {
        [Specify("NeutralButton")] private UIButtonAdv _neutralButton;
        [Specify("SecondTextInput")] private UIInputAdvanced _secondInput;
        /// <summary>
        /// Bound from the same "Background" path as the base's Background sprite, here as a
        /// TweenPosition.
        /// </summary>
        [Specify("Background")] private TweenPosition _shakeTween;
        [Specify("ThirdTextInput")] private UIInputAdvanced _thirdInput;

        private readonly AnchorAbsolute _negativeButtonOriginalAnchor;
        private readonly AnchorAdvanced _neutralButtonOriginalAnchor;
        private readonly AnchorAbsolute _positiveButtonOriginalAnchor;

        public MultipleInputWindowView([Resource("Prefabs/View/Shared/Windows/MultipleInputWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj, IDelayedStartLauncher
                                        delayedStartLauncher,
            IUIRootInheritor inheritor, [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont,
            IUnityEventService eventService) : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont, eventService) {
            _neutralButton.Clicked += NeutralButtonOnClicked;

            // Captured before any reconfiguration, so every layout starts from the prefab's
            // anchors.
            _positiveButtonOriginalAnchor = PositiveButton.Background.GetAnchorsAbsolute();
            _negativeButtonOriginalAnchor = NegativeButton.Background.GetAnchorsAbsolute();
            _neutralButtonOriginalAnchor = NeutralButton.Background.GetAnchorsAdvanced();
            EventDelegate.Add(SecondInput.onSubmit, OnSubmit);
            EventDelegate.Add(ThirdInput.onSubmit, OnSubmit);
        }

        /// <summary>
        /// The empty body means Return no longer closes the window, and no base key handling runs
        /// for this view.
        /// </summary>
        protected override void OnKeyPressed(KeyCode keyCode) {
        }

        public UIInputAdvanced FirstInput {
            get { return Input; }
        }

        public UIButtonAdv NeutralButton {
            get { return _neutralButton; }
        }

        public UIInputAdvanced SecondInput {
            get { return _secondInput; }
        }

        public UIInputAdvanced ThirdInput {
            get { return _thirdInput; }
        }

        public void Clear() {
            // FirstInput's value is left as it is; InputWindowView.SetParameters is where it gets
            // set.
            SecondInput.value = ThirdInput.value = null;
            FirstInput.characterLimit = SecondInput.characterLimit = ThirdInput.characterLimit = 0;
            ThirdInput.ValidationFrameSprite.enabled = SecondInput.ValidationFrameSprite.enabled = FirstInput.ValidationFrameSprite.enabled = false;
            FirstInput.inputType = SecondInput.inputType = ThirdInput.inputType = UIInput.InputType.Standard;
            FirstInput.defaultText = SecondInput.defaultText = ThirdInput.defaultText = null;
            FirstInput.keyboardType = SecondInput.keyboardType = ThirdInput.keyboardType = UIInput.KeyboardType.Default;

            // Default turns the second and third inputs on and the neutral button off.
            SetConfiguration(Configuration.Default);
        }

        public void SetConfiguration(Configuration configuration) {
            _secondInput.Enabled = (configuration & Configuration.SecondInput) != 0;
            _thirdInput.Enabled = (configuration & Configuration.ThirdInput) != 0;
            var neutralButtonEnabled = (configuration & Configuration.NeutralButton) != 0;
            _neutralButton.Enabled = neutralButtonEnabled;

            var target = ThirdInput.transform;
            // The second-input check runs last, so with the second input off the target is the
            // first input even if the third is on. For example, SecondInput|ThirdInput targets the
            // third input, while ThirdInput alone targets the first.
            if(!_thirdInput.Enabled) {
                target = SecondInput.transform;
            }

            if(!_secondInput.Enabled) {
                target = FirstInput.transform;
            }

            // все кнопки должны иметь одинаковую нижнюю границу
            var positiveButtonAnchors = new AnchorAbsolute(_positiveButtonOriginalAnchor){Target = target};
            var negativeButtonAnchors = new AnchorAbsolute(_negativeButtonOriginalAnchor){Target = target};

            if(neutralButtonEnabled) {
                var neutralButtonAnchors = new AnchorAdvanced(_neutralButtonOriginalAnchor){
                    Bottom = target,
                    Top = target
                };
                // With the neutral button shown, the positive button's right edge and the negative
                // button's left edge are offset by 115 units to leave it room.
                positiveButtonAnchors.RightAbsolute = -115;
                negativeButtonAnchors.LeftAbsolute = 115;
                _neutralButton.Background.SetAnchorAdvanced(neutralButtonAnchors);
            }

            PositiveButton.Background.SetUnifiedAnchor(positiveButtonAnchors);
            NegativeButton.Background.SetUnifiedAnchor(negativeButtonAnchors);
        }

        public void SetModel(IMultipleInputWindowViewModel model) {
            // A null model leaves every field untouched.
            if(model == null) {
                return;
            }
            FirstInput.value = model.FirstInputText;
            SecondInput.value = model.SecondInputText;
            ThirdInput.value = model.ThirdInputText;

            // The third input is marked only when its own GameObject is active.
            if((model.Errors & MultipleInputWindowController.Errors.Third) != 0 && ThirdInput.gameObject.activeSelf) {
                ThirdInput.ValidationFrameSprite.enabled = true;
                // Selection is deferred through the launcher. The second input's delay of 95 is
                // larger than the third input's 90.
                DelayedStartLauncher.PerformAction(() => {
                    ThirdInput.isSelected = true;
                }, 90L);
            }

            if((model.Errors & MultipleInputWindowController.Errors.Second) != 0) {
                SecondInput.ValidationFrameSprite.enabled = true;
                DelayedStartLauncher.PerformAction(() => {
                    SecondInput.isSelected = true;
                }, 95L);
            }

            if((model.Errors & MultipleInputWindowController.Errors.First) != 0) {
                FirstInput.ValidationFrameSprite.enabled = true;
                // The first input isn't selected at this point; Focus makes the next Show select
                // it.
                Focus = true;
            }
        }

        public override void Show() {
            base.Show();
        }

        void NeutralButtonOnClicked() {
            OnClosed(WindowButtonType.Neutral);
        }

        protected override void OnSubmit() {
            // For example, Return in the first input with an enabled, empty second input moves to
            // the second. From the second, it moves to an empty, enabled third. Anything else
            // closes the window with Positive.
            if(FirstInput.isSelected && String.IsNullOrEmpty(_secondInput.value) && _secondInput.Enabled) {
                SecondInput.isSelected = true;
            } else if(_secondInput.isSelected && String.IsNullOrEmpty(_thirdInput.value) && _thirdInput.Enabled) {
                _thirdInput.isSelected = true;
            } else {
                base.OnSubmit();
            }
        }

        [Flags]
        public enum Configuration
        {
            /// <summary>
            /// FirstInput is zero and adds nothing to a mask, since SetConfiguration never switches
            /// the first input off.
            /// </summary>
            FirstInput = 0,
            SecondInput = 1 << 0,
            ThirdInput = 1 << 1,
            NeutralButton = 1 << 2,

            Default = SecondInput | ThirdInput,
            All = NeutralButton | SecondInput | ThirdInput
        }
    }
}
