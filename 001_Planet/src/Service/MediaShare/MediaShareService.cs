/*
 * Fronts the screenshot service for the game HUD and passes its two events on in its own form. A
 * capture request starts the screenshot service and plays the shutter sound. When the image is
 * ready, PrepareForScreenshotTaken is raised. When the post-screenshot window closes,
 * InitiatedMediaShareAction is reset to None and ScreenshotTaken carries the window's message and
 * texture, plus whether the positive button closed it.
 */
using System;
using Planet.Controller.Audio;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.Map;
using Planet.Service.MediaShare.ScreenshotMakerWindowView;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.Windows;
using Planet.Controller;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Service.MediaShare
{
	public class MediaShareService: IMediaShareService
	{
		#region Constructors
		
		public MediaShareService(IScreenshotMakerService screenshotMakerService, IDelayedStartLauncher delayedStartLauncher, IAudioController audioController)
		{
			_screenshotMakerService = screenshotMakerService;
			_audioController = audioController;

			_screenshotMakerService.ScreenshotTaken += ScreenshotMakerServiceOnScreenshotTaken;
			_screenshotMakerService.ScreenshotServiceClosed += ScreenshotMakerServiceOnScreenshotServiceClosed;

			// None marks that no share action is in progress; the property returns to None
			// whenever the screenshot window closes.
			InitiatedMediaShareAction = MediaShareAction.None;
		}
		
		#endregion
		
		#region Public properties
		
		public MediaShareAction InitiatedMediaShareAction { get; set; }
		
		public event Action PrepareForScreenshotTaken;

		public event Action<string, Texture2D, bool> ScreenshotTaken;

		public bool IsRecordingSupported
		{
			get
			{
				return false;
			}
		}

		public bool IsVideoRecording {get; private set;}
		
		#endregion
		
		#region Public methods
		
		public void ClosePostScreenshotWindow()
		{
			_screenshotMakerService.CloseScreenshowWindowController();
		}

		public void StartRecordingVideo()
		{
			
		}
		
		public void StopRecordingVideo(Vector2i chunkCoords)
		{

		}
		
		public void TakeScreenshot()
		{ 
			_screenshotMakerService.TakeScreenshot();
			_audioController.PlayPhotoShoot();
		}
		
		#endregion

		#region Private methods

		private void OnPrepareForScreenshotTaken()
		{
			if (PrepareForScreenshotTaken != null)
			{
				PrepareForScreenshotTaken();
			}
		}
		
		private void OnScreenshotTaken(string message, Texture2D texture, bool share)
		{
			var handler = ScreenshotTaken;
			if (handler != null)
			{
				handler(message, texture, share);
			}
		}
		
		private void ScreenshotMakerServiceOnScreenshotServiceClosed(WindowButtonType windowButtonType, string message, Texture2D texture)
		{
			InitiatedMediaShareAction = MediaShareAction.None;

			// The share flag is true only for the positive button; any other button passes the
			// texture on with share set to false.
			OnScreenshotTaken(message, texture, windowButtonType == WindowButtonType.Positive);
		}
		
		/// <summary>
		/// The texture is not passed on; subscribers only learn that a capture happened.
		/// </summary>
		private void ScreenshotMakerServiceOnScreenshotTaken(Texture2D texture)
		{
			OnPrepareForScreenshotTaken();
		}
		
		#endregion

		#region Fields

		private readonly IAudioController _audioController;
		private readonly IScreenshotMakerService _screenshotMakerService;

		#endregion
	}
}
