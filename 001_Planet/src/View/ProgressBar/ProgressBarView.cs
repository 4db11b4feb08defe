using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.ProgressBar
{
    /// <summary>
    /// Loading screen: the tips slider with a progress bar at its bottom, the percentage on it,
    /// and a back button that is shown only when the loading may be left.
    /// </summary>
    public class ProgressBarView : SliderView, IProgressBarView
    {
        private const int MaxProgress = 100;

        [Specify("Background/BackButton")]
        private UIButtonAdv _backButton;
        [Specify("Background/ProgressBar")]
        private UIProgressBar _progressBar;
        [Specify("Background/ProgressBar")]
        private UISprite _progressBarBackground;
        [Specify("Background/ProgressBar/Label")]
        private UILabel _progressLabel;

        public ProgressBarView([Resource("Prefabs/View/ProgressBar", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj, uiRootInheritor)
        {
            // The back button goes the way of Escape, so the controller decides whether it closes.
            _backButton.Clicked += OnEscapePressed;
        }

        /// <summary>
        /// The progress bar stands at the bottom of the slider.
        /// </summary>
        protected override UIWidget BottomWidget
        {
            get { return _progressBarBackground; }
        }

        public void EnableBackButton(bool value)
        {
            _backButton.Enabled = value;
        }

        /// <summary>
        /// value is in percent; the bar and its label keep to 0..100.
        /// </summary>
        public void SetProgress(int value)
        {
            var progress = Mathf.Clamp(value, 0, MaxProgress);
            _progressBar.value = progress / (float) MaxProgress;
            _progressLabel.text = string.Format("{0}%", progress);
        }
    }
}
