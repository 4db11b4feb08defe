/*
 * Input window that shows a texture and raises Closed with a button type, a string and a texture.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.InputWindow;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.Windows.ScreenshotWindow
{
	public interface IScreenshotWindowView : IInputWindowView
	{
		event Action<WindowButtonType, string, Texture2D> Closed;

		void SetParameters(Texture2D texture);
	}
}
