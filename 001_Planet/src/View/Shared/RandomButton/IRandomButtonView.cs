/*
 * Internal contract for a clickable button set with text, an optional animation length in seconds,
 * and an anchor.
 */
using System;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.RandomButton
{
	internal interface IRandomButtonView : IView, ITestableComponent, IReleasable
	{
		event Action Clicked;
		void SetParameters(string text, int animationSeconds = 0);
		void SetAnchor(AnchorAdvanced anchorAdvanced);
	}
}
