/*
 * Runs screenshot capture through a ScreenshotMaker component on a scene object built from a
 * prefab, then shows the result in a screenshot window. TakeScreenshot starts the maker's capture
 * coroutine. When the maker reports a texture, an analytics event is logged, ScreenshotTaken is
 * raised and the window is shown with that texture. Closing the window raises
 * ScreenshotServiceClosed with the button, message and texture that the window reports.
 */
using System;
using Planet.Controller;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Enums.View;
using Planet.Service.Map;
using Planet.Service.MediaShare.ScreenshotMakerWindowView;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.Service.MediaShare.ScreenshotMakerWindowView
{
	public class ScreenshotMakerService : TestableComponent, IScreenshotMakerService
	{
		#region Constructors

		public ScreenshotMakerService([Resource("Prefabs/View/Game/Windows/ScreenshotMaker", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj, IViewControllerFactory viewControllerFactory)
			: base(obj)
		{
			_viewControllerFactory = viewControllerFactory;

			_screenshotMaker.ScreenshotTaken += ScreenshotMakerOnScreenshotTaken;
		}
		
		#endregion
		
		#region Public properties

		public IScreenshotWindowController ScreenshotWindowController
		{
			get
			{
				// The factory creates the window controller on first access, and later calls reuse
				// it.
				return _screenshotWindowController ?? (_screenshotWindowController = _viewControllerFactory.CreateScreenshotWindowController());
			}
		}

		public event Action<WindowButtonType, string, Texture2D> ScreenshotServiceClosed;

		public event Action<Texture2D> ScreenshotTaken;
		
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Reads the backing field, which is set only after the property has been used, which
		/// happens when a screenshot is shown.
		/// </summary>
		public void CloseScreenshowWindowController()
		{
			_screenshotWindowController.Close(false);
		}
		
		public void TakeScreenshot()
		{
			_screenshotMaker.StartCoroutine(_screenshotMaker.TakeScreenshot());
		}
		
		#endregion
		
		#region Private methods
		
		private void ScreenshotMakerOnScreenshotTaken(Texture2D texture)
		{
			AnalyticsWrapper.LogEvent("ScreenshotTaken"); 
			OnScreenshotTaken(texture);

			// A Closed handler is attached each time a screenshot is handled, just before the
			// window shows the new texture.
			ScreenshotWindowController.Closed += ScreenshotWindowControllerOnClosed;
			ScreenshotWindowController.Show(texture);
		}
		
		private void ScreenshotWindowControllerOnClosed(WindowButtonType windowButtonType, string message, Texture2D texture)
		{
			if (ScreenshotServiceClosed != null)
			{
				ScreenshotServiceClosed(windowButtonType, message, texture);
			}
		}
		
		private void OnScreenshotTaken(Texture2D texture)
		{
			if (ScreenshotTaken != null)
			{
				ScreenshotTaken(texture);
			}
		}
		
		#endregion
		
		#region Fields

		/// <summary>
		/// Filled through the Specify attribute rather than a constructor parameter; the
		/// constructor body already subscribes to it.
		/// </summary>
		[Specify]
		private ScreenshotMaker _screenshotMaker;
		private readonly IViewControllerFactory _viewControllerFactory;
		
		private IScreenshotWindowController _screenshotWindowController;

		#endregion
	}
}
