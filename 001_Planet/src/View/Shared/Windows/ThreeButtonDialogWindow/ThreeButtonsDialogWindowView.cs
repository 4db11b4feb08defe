/*
 * A dialog with positive, negative and optional neutral buttons plus an optional checkbox, whose
 * Value is read by callers after closing. SetConfiguration turns the checkbox and the neutral
 * button on or off with a flags value. It then re-anchors the buttons below whichever element is
 * lowest. The anchors are always rebuilt from the ones captured in the constructor, so calling it
 * again never stacks offsets. A neutral click closes the window with WindowButtonType.Neutral.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.DialogWindow;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.ThreeButtonDialogWindow
{
    public class ThreeButtonsDialogWindowView : DialogWindowView, IThreeButtonsDialogWindowView
    {
        /// <summary>
        /// Flags that can be combined. All turns on both the checkbox and the neutral button, and
        /// Default turns on neither.
        /// </summary>
        [Flags]
        public enum Configuration
        {
            Default = 0,
            Checkbox = 1,
            NeutralButton = 2,
            All = Checkbox | NeutralButton
        };

        /// <summary>
        /// These snapshots are taken once, at construction, from the prefab layout. Each
        /// SetConfiguration call starts from them.
        /// </summary>
        private readonly AnchorAdvanced _negativeButtonOriginalAnchor;
        private readonly AnchorAdvanced _neutralButtonOriginalAnchor;
        private readonly AnchorAdvanced _positiveButtonOriginalAnchor;

        [Specify("NeutralButton")]
        private UIButtonAdv _neutralButton;

        [Specify("Checkbox")]
        private UIToggle _checkbox;

        [Specify("Checkbox/Label")]
        private UILabel _checkboxLabel;

        public ThreeButtonsDialogWindowView(
            [Resource("Prefabs/View/Shared/Windows/ThreeButtonsDialogWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            UIRootInheritor.IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
            _neutralButton.Clicked += NeutralButtonOnClick;
            _positiveButtonOriginalAnchor = PositiveButton.Background.GetAnchorsAdvanced();
            _negativeButtonOriginalAnchor = NegativeButton.Background.GetAnchorsAdvanced();
            _neutralButtonOriginalAnchor = NeutralButton.Background.GetAnchorsAdvanced();
        }

        public UIButtonAdv NeutralButton
        {
            get { return _neutralButton; }
        }

        public bool Value
        {
            get { return _checkbox.value; }
        }

        /// <summary>
        /// Rows of buttons hang from the checkbox label when the checkbox is shown, otherwise from
        /// the message label. With a neutral button, the positive and negative backgrounds are
        /// pulled 115 units in from their sides to make room for it.
        /// </summary>
        public void SetConfiguration(Configuration configuration)
        {
            _checkbox.gameObject.SetActive((configuration & Configuration.Checkbox) != 0);
            bool setNeutral = ( configuration & Configuration.NeutralButton ) != 0;
            _neutralButton.Enabled = setNeutral;
            UnityEngine.Transform bottomAnchorTransform = _checkboxLabel.transform;
            // Reads the activeSelf value that was just set above, so the anchor target follows
            // this call's configuration.
            if (!_checkbox.gameObject.activeSelf)
            {
                bottomAnchorTransform = MessageLabel.transform;
            }
            // Top and Bottom both point at the same transform, so the button keeps the captured
            // offsets relative to it and only changes what it follows.
            AnchorAdvanced positiveBackgroundAnchors = new AnchorAdvanced(_positiveButtonOriginalAnchor)
            {
                Bottom = bottomAnchorTransform,
                Top = bottomAnchorTransform,
            };
            AnchorAdvanced negativeBackgroundAnchors = new AnchorAdvanced(_negativeButtonOriginalAnchor)
            {
                Bottom = bottomAnchorTransform,
                Top = bottomAnchorTransform
            };
            // Without the neutral flag, the positive and negative buttons keep their captured
            // horizontal offsets and the neutral button's anchors are not touched.
            if (setNeutral)
            {
                AnchorAdvanced neutralBackgroundAnchors = new AnchorAdvanced(_neutralButtonOriginalAnchor)
                {
                    Bottom = bottomAnchorTransform,
                    Top = bottomAnchorTransform
                };
                positiveBackgroundAnchors.RightAbsolute = -115;
                negativeBackgroundAnchors.LeftAbsolute = 115;
                _neutralButton.Background.SetAnchorAdvanced(neutralBackgroundAnchors);
            }
            PositiveButton.Background.SetAnchorAdvanced(positiveBackgroundAnchors);
            NegativeButton.Background.SetAnchorAdvanced(negativeBackgroundAnchors);
        }

        /// <summary>
        /// The negative caption falls back to the Cancel text. neutralButton has to be non-null
        /// even though it defaults to null, and the throw happens only after the base parameters
        /// and the checkbox text have been applied.
        /// </summary>
        public void SetParameters(string windowName, string messageText, string checkboxText = "",
            string positiveButton = null,
            string negativeButton = null, string neutralButton = null)
        {
            base.SetParameters(windowName, messageText, positiveButton, negativeButton ?? LangResources.Windows.Cancel);
            _checkboxLabel.text = checkboxText;
            if (neutralButton == null)
            {
                throw new ArgumentNullException();
            }
            _neutralButton.Text = neutralButton;
        }

        private void NeutralButtonOnClick()
        {
            OnClosed(WindowButtonType.Neutral);
        }
    }
}
