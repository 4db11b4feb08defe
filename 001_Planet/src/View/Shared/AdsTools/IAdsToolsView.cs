/*
 * Contract for the ad tools overlay. It reports clicks and dead-area changes, shows or hides a
 * close button at a screen position, and offsets its background.
 */
using System;
using Planet.Ads;
using Planet.Tools.Map;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.AdsTools
{
	public interface IAdsToolsView : IView, ITestableComponent, IReleasable
	{
		event Action Clicked;
		event Action<Rect> DeadAreaChanged;
		void HideCloseButton();
		void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection);
		void ShowCloseButton(Vector2i screenPosition);
	}
}
