/*
 * Extends the dialog with a text input whose font, length limit, focus and allowed characters are
 * set on each call. It keeps the window placed near the top of the screen, or lifted above the
 * touch keyboard. Show subscribes to the per-frame update so EventServiceOnUpdate can watch the
 * keyboard, and Close unsubscribes and restores the input's defaults. Position is recomputed from
 * the top offset, the background size and, while the keyboard is up, the place of the selected
 * input. Submitting the input acts like pressing Return, so the window closes with a Positive
 * result.
 */
using System;
using Planet.Ads;
using Planet.Controller;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.InputWindow
{
    public class InputWindowView : DialogWindowView, IInputWindowView
    {
        protected readonly IDelayedStartLauncher DelayedStartLauncher;
        [Specify("TextInput")] private UIInputAdvanced _input;
        private readonly IUnityEventService _eventService;
        private readonly UIFont _nguiFont;
        private readonly Font _unityFont;

        /// <summary>
        /// Top offset that SetPosition subtracts from the window's vertical placement.
        /// </summary>
        protected int _offset;
        char[] _validationSymbols;
        protected bool Focus;
        /// <summary>
        /// Keyboard visibility seen on the last update. Only a change triggers repositioning.
        /// </summary>
        bool _keyboardVisible;

        public InputWindowView([Resource("Prefabs/View/Shared/Windows/InputWindow", ScenePath = "UI Root/ModalWindowsPanel")]TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher, 
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")]Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont,
            IUnityEventService eventService)
            : base(obj, inheritor) {
            DelayedStartLauncher = delayedStartLauncher;
            _unityFont = unityFont;
            _nguiFont = nguiFont;
            _eventService = eventService;
            // Submitting the text closes the dialog through the Return path.
            EventDelegate.Add(_input.onSubmit, OnSubmit);
        }

        public UIInputAdvanced Input {
            get { return _input; }
        }

        public string InputText {
            get { return Input.value; }
        }

        public void SetParameters(string windowName, string message, string inputText,
            string positiveButton, string negativeButton, int maxChars = 0, bool focus = false, bool trueTypeFont = false) {
            // для того, чтобы вернулись дефолтные значения при дальнейшем скрытии и отображении модального окна
            Input.label.text = Input.value = null;

            // A zero position is taken to mean the window has never been placed yet.
            if (Position == Vector3.zero) {
                SetPosition();
            }

            Focus = focus;
            // trueTypeFont picks the Arial TrueType font; otherwise the NGUI bitmap font is used.
            Input.label.ambigiousFont = trueTypeFont ? (UnityEngine.Object) _unityFont : _nguiFont;
            Input.characterLimit = maxChars;
            Input.value = inputText;

            // Calls the four-argument dialog overload, which sets the button labels and then the
            // title and message.
            SetParameters(windowName, message, positiveButton, negativeButton);

            // не трогайте этот метод! все вообщ поломается. 
            // MessageLabel нуждается в пересчете свого Boundries и к этому приводит только данный метод. а может и не только
            // данный метод срабатывает последним в данном методе (хотя и перед ним возможны аналогичные методы)
            MessageLabel.ResetAndUpdateAnchors();
        }

        public void SetValidationSymbols(params char[] validationSymbols) {
            // Null or empty input is logged, and any symbols set earlier stay in force.
            if (validationSymbols == null || validationSymbols.Length == 0) {
                SLogger.LogError("Validation symbols is empty!");
                return;
            }
            this._validationSymbols = validationSymbols;
            Input.onValidate += OnInputValidate;
        }

        public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection) {
            base.SetOffset(offset, offsetDirection);
            // Only a top offset moves the window here, and only while the message isn't shrunk.
            // The stored offset then replaces the centered position that base.SetOffset has just
            // applied.
            if(offsetDirection == AdsManager.OffsetDirection.Top && !IsShrinking) {
                _offset = offset;
                SetPosition();
            }
        }

        public override void Close() {
            Input.inputType = UIInput.InputType.Standard;
            Input.validation = UIInput.Validation.None;
            // The validator is cleared only when symbols were set, so the next use of the window
            // accepts any character again.
            if (_validationSymbols != null) {
                _validationSymbols = null;
                Input.onValidate = null;
            }
            _eventService.Update -= EventServiceOnUpdate;
            _keyboardVisible = false;
            _input.HideKeyboard();
            base.Close();
        }

        public override void Show() {
            // Subscribing only when the window isn't shown yet keeps repeated Show calls from
            // adding the update handler twice.
            if(!IsShown) {
                _eventService.Update += EventServiceOnUpdate;
            }
            base.Show();
            // The input is selected only if focus was requested in SetParameters or by a subclass.
            Input.Select(Focus);
        }

        protected override void BackgroundOnChange() {
            base.BackgroundOnChange();

            // A shrunk message reapplies the stored offset pair through the base positioning.
            // Otherwise the top placement is recomputed.
            if(IsShrinking) {
                base.SetOffset(Offset.First, Offset.Second);
            } else {
                SetPosition();
            }
        }

        protected virtual void OnSubmit() {
            InputOnReturnKeyPressed();
        }

        char OnInputValidate(string text, int charIndex, char addedChar) {
            foreach(var symbol in _validationSymbols) {
                if(symbol.Equals(addedChar)) {
                    return addedChar;
                }
            }
            // Any character outside the set gets the zero char back, which rejects it.
            return (char)0;
        }

        void SetPosition() {
            // Aligns the background's top with the screen top, minus the offset and margin. For
            // example, Z of 640, a background height of 300 at local y 0 and an offset of 50 give
            // (640 - 300) * 0.5 - 0 - 50 = 120, before SmallMargin is subtracted.
            var position = new Vector3(Obj.Transform.LocalPosition.x,
                (Tools.Tools.NGUIScreenResolution.Z - Background.height)*0.5f - Background.GetLocalPosition().y - _offset - Tools.Tools.SmallMargin,
                Obj.Transform.LocalPosition.z);

            if(_keyboardVisible) {
                // Requires the selected input to be a UIInputAdvanced, or the cast throws.
                var input = (UIInputAdvanced)UIInput.selection;
                // Distance from the window center down to the bottom edge of the selected input's
                // background.
                var inputOffsetFromWindowCenter = -input.GetLocalPosition().y + input.Background.height * 0.5f;
                var windowPosition = DeviceInfo.KeyboardHeight - Tools.Tools.NGUIScreenResolution.Z * 0.5f +
                                     inputOffsetFromWindowCenter;

                if(DeviceInfo.Platform == DeviceInfo.PlatformType.Android) {
                    windowPosition += 42f;
                }

                position = new Vector3(Obj.Transform.LocalPosition.x, windowPosition, Obj.Transform.LocalPosition.z);

                // почему именно так? мы не знем можно ли двигать окно и если можно то на сколько
                // нам нужно двигать его только в сторону положительной координаты Y, то есть
                // нельзя опускать его ни при каких условиях
                if(Position.y < position.y) {
                    Position = position;
                }
            } else {
                Position = position;
            }
        }

        void EventServiceOnUpdate() {
            // Visibility is polled every frame, because it is read from TouchScreenKeyboard rather
            // than reported by an event.
            var keyboardVisible = TouchScreenKeyboard.visible;
            if(keyboardVisible != _keyboardVisible) {
                _keyboardVisible = keyboardVisible;
                // The new state is stored even when the keyboard height is unknown. A zero height
                // therefore skips repositioning until visibility changes again.
                if (keyboardVisible && DeviceInfo.KeyboardHeight == 0) {
                    SLogger.LogWarning(SLogger.LogComponents.GUI, "DeviceInfo.KeyboardHeight == 0");
                } else {
                    SetPosition();
                }
            }
        }
    }
}
