/*
 * Shows a title and a message that grows in height, and makes the message shrink to fit when the
 * background gets taller than the offset screen allows. SetParameters hooks the background's
 * change once. The first change then computes IsShrinking, which subclasses read to choose their
 * positioning.
 */
using System;
using Planet.Tools;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.MessageWindow
{
    public class MessageWindowView :ModalView, IMessageWindowView
    {
        private readonly int _defaultFontSize;
        [Specify("Background")] protected virtual UISprite Background { get; set; }

        [Specify("MessageLabel")] protected virtual UILabel MessageLabel { get; set; }

        protected bool IsShrinking { get; private set; }

        public MessageWindowView([Resource("Prefabs/View/Shared/Windows/MessageWindow", ScenePath = "UI Root/ModalWindowsPanel")]TestableGameObject obj, IUIRootInheritor inheritor) : base(obj, inheritor) {
            _defaultFontSize = MessageLabel.fontSize;
        }

        public virtual void SetParameters(string windowName, string messageText, string negativeButton = null) {
            MessageLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            MessageLabel.text = messageText;
            // An empty message gets font size 0 so that it takes no space.
            MessageLabel.fontSize = String.IsNullOrEmpty(messageText) ? 0 : _defaultFontSize;
            MessageLabel.multiLine = true;

            // Only a label with no line limit gets the one-time size check.
            if(MessageLabel.maxLineCount == 0) {
                Background.onChange += BackgroundOnChange;
            }
            
            base.SetParameters(windowName, negativeButton);
        }

        protected virtual void BackgroundOnChange() {
            // Clearing onChange makes the check run once, and it also removes every other handler
            // on that event.
            Background.onChange = null;
            var offset = Background.height - MessageLabel.height;
            var newMessageLabelHeight = Tools.Tools.NGUIScreenResolution.Z - Offset.First;
            IsShrinking = newMessageLabelHeight < Background.height;

            if(IsShrinking) {
                MessageLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
                // For example, a background of 700 and a label of 500 leave 200 around the label.
                // With Z of 640 and Offset.First of 40, the target is 600, which is under 700, so
                // the label becomes 400 high.
                MessageLabel.height = newMessageLabelHeight - offset;
            }
        }
    }
}
