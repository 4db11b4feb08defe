/*
 * Turns the message window into a two-way dialog that reports its outcome through the Closed event
 * as a WindowButtonType. Every way out funnels into OnClosed. The positive button and the Return
 * key give Positive. The negative button, the Escape path and a click on the blocking collider all
 * go through OnEscapePressed and give Negative. Subclasses override OnClosed to raise richer
 * events instead.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.MessageWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.DialogWindow
{
    public class DialogWindowView :MessageWindowView, IDialogWindowView
    {
        public event Action<WindowButtonType> Closed;
        [Specify("PositiveButton")] protected UIButtonAdv PositiveButton;

        public DialogWindowView([Resource("Prefabs/View/Shared/Windows/DialogWindow", ScenePath = "UI Root/ModalWindowsPanel")]TestableGameObject obj, 
            IUIRootInheritor inheritor) : base(obj, inheritor) {
            // Clicking outside the window is treated like Escape, so the window closes with a
            // Negative result.
            UIEventListener.Get(BlockingCollider.gameObject).onClick += go => BlockingColliderOnClick();
            PositiveButton.Clicked += PositiveButtonOnClick;
        }

        public void SetParameters(string windowName, string messageText,
            string positiveButton = null, string negativeButton = null) {
            // A null label falls back to the localized Ok text. The negative label falls back to
            // Cancel, replacing the Ok default that ModalView would otherwise use.
            PositiveButton.Label.text = positiveButton ?? LangResources.Windows.Ok;
            base.SetParameters(windowName, messageText, negativeButton ?? LangResources.Windows.Cancel);
        }

        protected virtual void BlockingColliderOnClick() {
            OnEscapePressed();
        }

        protected virtual void OnClosed(WindowButtonType result) {
            var handler = Closed;
            if (handler != null) handler(result);
        }

        protected override void OnEscapePressed() {
            // Base Escape handling runs first, and only then is the Negative result raised.
            base.OnEscapePressed();
            NegativeButtonOnClick();
        }

        protected override void OnKeyPressed(KeyCode keyCode) {
            switch(keyCode) {
                case KeyCode.Return:
                    InputOnReturnKeyPressed();
                    break;
            }
            // Return raises Positive before the base key handling runs. Every other key goes
            // straight to the base.
            base.OnKeyPressed(keyCode);
        }

        protected void InputOnReturnKeyPressed() {
            PositiveButtonOnClick();
        }

        private void NegativeButtonOnClick() {
            OnClosed(WindowButtonType.Negative);
        }

        private void PositiveButtonOnClick() {
            OnClosed(WindowButtonType.Positive);
        }
    }
}
