using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.ProgressBar
{
    /// <summary>
    /// Pages of tips shown one at a time, with previous and next buttons. Each page is a picture
    /// from Resources ("Tips/{game type}/{number}") and, over it, an optional web page with the
    /// same path; the web view shows while the slider is on screen and no modal window covers it.
    /// </summary>
    public abstract class SliderView : OffsettableView, ISliderView
    {
        private const string TipsPath = "Tips";

        [Specify]
        private UIWidget _widget;
        [Specify("Background/NextButton")]
        private UIButtonAdv _nextButton;
        [Specify("Background/PreviousButton")]
        private UIButtonAdv _previousButton;
        [Specify("Background/Slide")]
        private UITexture _slide;
        [Specify("Background/WebView")]
        private UniWebView _webView;

        protected SliderView(TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _widget.SetAnchor(uiRootInheritor.Transform);
            _nextButton.Clicked += () => OnButtonClicked(true);
            _previousButton.Clicked += () => OnButtonClicked(false);
            _webView.OnWebViewClosed += WebViewOnClosed;
        }

        public event Action<bool> ButtonClicked;

        /// <summary>
        /// Raised once the number of pages is known.
        /// </summary>
        public event Action<int> TipsCountGot;

        public event Action<bool> WebViewShown;

        public int CurrentTip { get; private set; }

        public bool WebViewIsShown { get; private set; }

        /// <summary>
        /// The widget at the bottom of the slider (a page counter or a progress bar).
        /// </summary>
        protected abstract UIWidget BottomWidget { get; }

        public override void Close()
        {
            CloseWebView();
            base.Close();
        }

        public void CloseWebView()
        {
            _webView.Hide();
            SetWebViewShown(false);
        }

        public void HideWebView()
        {
            _webView.Hide();
            SetWebViewShown(false);
        }

        /// <summary>
        /// Shows page nextTip for the first game type; showTipsCount shows the page number with
        /// it.
        /// </summary>
        public void SetNextTip(int nextTip, GlobalGameType[] gameType, bool showTipsCount)
        {
            CurrentTip = nextTip;
            var folder = string.Format("{0}/{1}", TipsPath, gameType != null && gameType.Length > 0 ? gameType[0] : GlobalGameType.Original);
            if (showTipsCount)
            {
                // While the count is not known, it is the number of pictures shipped in the
                // folder; with none shipped it stays unknown.
                var count = Resources.LoadAll<Texture2D>(folder).Length;
                if (count > 0)
                {
                    OnTipsCountGot(count);
                }
            }

            var path = string.Format("{0}/{1}", folder, nextTip);
            _slide.mainTexture = Resources.Load<Texture2D>(path);
            _webView.url = path;
            var counter = BottomWidget as UILabel;
            if (counter != null)
            {
                counter.text = showTipsCount ? nextTip.ToString() : string.Empty;
            }
        }

        public void ShowWebView()
        {
            if (!IsShown || string.IsNullOrEmpty(_webView.url))
            {
                return;
            }
            _webView.Load();
            _webView.Show();
            SetWebViewShown(true);
        }

        protected void OnTipsCountGot(int count)
        {
            var handler = TipsCountGot;
            if (handler != null)
            {
                handler(count);
            }
        }

        /// <summary>
        /// The slider stays where it is; a banner covers its edge only.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return null;
        }

        private void OnButtonClicked(bool next)
        {
            var handler = ButtonClicked;
            if (handler != null)
            {
                handler(next);
            }
        }

        private void SetWebViewShown(bool shown)
        {
            if (WebViewIsShown == shown)
            {
                return;
            }
            WebViewIsShown = shown;
            var handler = WebViewShown;
            if (handler != null)
            {
                handler(shown);
            }
        }

        private void WebViewOnClosed(UniWebView webView)
        {
            SetWebViewShown(false);
        }
    }
}
