/*
 * Comics slider view for the main menu: it adds a count label, hands that label to SliderView as
 * its bottom widget, and lets callers set the label's text.
 */
using Planet.View.ProgressBar;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.Comics
{
    internal class ComicsView : SliderView, IComicsView
    {
        [Specify("Background/CountLabel")]
        private UILabel _countLabel;

        public ComicsView([Resource("Prefabs/View/MainMenu/Comics", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor) : base(obj, uiRootInheritor) {
        }

        /// <summary>
        /// SliderView uses this label as its bottom widget.
        /// </summary>
        protected override UIWidget BottomWidget { get { return _countLabel;} }

        public void SetCountLabelText(string text) {
            _countLabel.text = text;
        }
    }
}
