/*
 * Declares the base slider view: events for button clicks, tip counts and web view display, calls
 * to show, hide and close the web view, and a call to advance to a next tip.
 */
using System;
using Planet.Enums;
using Planet.View.Game.Windows;
using UnityEngine;
using Uniject;

namespace Planet.View.ProgressBar
{
	public interface ISliderView : IOffsettableView
	{
		event Action<bool> ButtonClicked;
        event Action<int> TipsCountGot;
		event Action<bool> WebViewShown;
		bool WebViewIsShown { get; }

        void CloseWebView();
        void HideWebView();
        void SetNextTip(int nextTip, GlobalGameType[] gameType, bool showTipsCount);
        void ShowWebView();
    }
}
