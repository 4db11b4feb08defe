/*
 * A HUD widget with an action button and a switch button. The action button takes a photo or
 * starts and stops a video, and the switch button cycles between photo mode and video mode. Sprite
 * names get a platform prefix. The action button starts at the switch button's position until
 * EnableRecordingVideo moves it back and enables the switch. A click on the action button raises
 * ActionPerformed; in video mode it then toggles the sprite between Rec and Stop. A TweenColor
 * makes the action button blink while recording and resets its color afterwards. Show(bool) and
 * StopRecording bring the Rec/Stop state back in line when recording ends outside a click.
 */
using System;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.MediaShare
{
	internal class MediaShareView : WidgetView, IMediaShareView
	{
		/// <summary>
		/// The enum values are used as indices into _videoModes and _modes, so their order must
		/// match those arrays.
		/// </summary>
		private enum VideoMode { Rec, Stop }
		private enum ActionMode { Photo, Video }

		[Specify("ActionButton")]
		private UIButtonAdv _actionButton;
		[Specify("ActionSwitchButton")]
		private UIButtonAdv _actionSwitchButton;
		[Specify("ActionButton")]
		private TweenColor _tweenColor;
		private readonly Vector3 _actionButtonInitialPosition;
		private readonly Vector3 _actionSwitchButtonInitialPosition;
		private readonly Color _actionButtonDefaultColor;
		private readonly string[] _modes = new[] { "PhotoMode", "VideoMode" };
		private readonly string _photo;
		private readonly string[] _videoModes;
		private int _currentModeIndex;
		private int _currentVideoModeIndex;

		public MediaShareView([Resource("Prefabs/View/Game/HUD/MediaShare",
			ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
			: base(obj)
		{
			// next is the action button background's width-to-height ratio: square on OSX and iOS,
			// and otherwise width = height * 0.46875, so a height of 64 gives a width of 30.
			float next;
			string path;
			
			switch(DeviceInfo.Platform)
			{
				case DeviceInfo.PlatformType.OSX:
				case DeviceInfo.PlatformType.iOS:
					path = "iOS/";
					next = 1f;
					break;
				default:
					path = "Android/";
					next = 0.46875f;
					break;
			}
			_photo = string.Format("{0}Photo", path);
			_videoModes = new[] { string.Format("{0}Rec", path), string.Format("{0}Stop", path) };

			_actionButtonInitialPosition = _actionButton.GetLocalPosition();
			_actionSwitchButtonInitialPosition = _actionSwitchButton.GetLocalPosition();
			// The action button sits where the switch button is until EnableRecordingVideo
			// restores its own position.
			_actionButton.SetLocalPosition(_actionSwitchButtonInitialPosition);
			_actionButton.Background.width = (int) (_actionButton.Background.height*next);
			_actionButton.Clicked += ActionButtonOnClicked;
			_actionSwitchButton.Clicked += ActionSwitchButtonOnClicked;
			SetCurrentActionButtonSprite();
			// The default color is captured so StopBlinkingButton can restore it after the tween
			// has changed it.
			_actionButtonDefaultColor = _actionButton.defaultColor;

			SetAnchorNull = false;
		}

		public event Action<MediaShareAction> ActionPerformed;

		private ActionMode CurrentMode
		{
			get { return (ActionMode) _currentModeIndex; }
		}

		private VideoMode CurrentVideoMode
		{
			get { return (VideoMode) _currentVideoModeIndex; }
		}

		public void EnableRecordingVideo()
		{
			_actionButton.SetLocalPosition(_actionButtonInitialPosition);
			_actionSwitchButton.Enabled = true;
		}

		public void ResetVideoRecording()
		{
			// The button is forced back to the Rec sprite (index 0) without changing the blinking
			// or the background sprite name.
			_currentVideoModeIndex = 0;
			_actionButton.normalSprite = _videoModes[_currentVideoModeIndex];
		}

		public void SetOffset(bool enable)
		{
			// The offset layout applies only once the switch button is enabled. It places the
			// buttons symmetrically at x = -30 and x = 30 on the switch button's row.
			if (!_actionSwitchButton.Enabled)
				return;
			
			if(enable)
			{
				_actionButton.SetLocalPosition(new Vector2(-30f, _actionSwitchButtonInitialPosition.y));
				_actionSwitchButton.SetLocalPosition(new Vector2(30f, _actionSwitchButtonInitialPosition.y));
			}
			else
			{
				_actionButton.SetLocalPosition(_actionButtonInitialPosition);
				_actionSwitchButton.SetLocalPosition(_actionSwitchButtonInitialPosition);
			}
		}

		public void SetParent(Transform parent)
		{
			Widget.SetAnchor(parent);
		}

		public void Show(bool isVideoRecording)
		{
			// If recording is still in progress the button blinks. If video mode still shows Stop
			// although recording has ended, the button returns to Rec and stops blinking.
			if(isVideoRecording)
			{
				StartBlinkingButton();
			}
			else if(CurrentMode == ActionMode.Video && CurrentVideoMode == VideoMode.Stop)
			{
				SetNextVideoMode();
				StopBlinkingButton();
			}
			base.Show();
		}

		public void StartBlinkingButton()
		{
			_tweenColor.enabled = true;
		}

		public void StopBlinkingButton()
		{
			_tweenColor.enabled = false;
			_actionButton.defaultColor = _actionButtonDefaultColor;
		}

		public void StopRecording()
		{
			// In video mode with Stop showing, the button flips to Rec and raises StopRecording;
			// in video mode the blinking always stops.
			if(CurrentMode == ActionMode.Video)
			{
				if(CurrentVideoMode == VideoMode.Stop)
				{
					SetNextVideoMode();
					OnActionPerformed(MediaShareAction.StopRecording);
				}
				StopBlinkingButton();
			}
		}

		public void Disable()
		{
			_actionButton.gameObject.SetActive(false);
			_actionSwitchButton.gameObject.SetActive(false);
		}

		public override void Show()
		{
			// The parameterless Show behaves like Show(false) and logs an error that points to
			// Show(bool).
			Show(false);
			SLogger.LogError(SLogger.LogComponents.GUI, "Use Show(bool) method!");
		}

		private void ActionButtonOnClicked()
		{
			MediaShareAction action;
			switch(CurrentMode)
			{
				case ActionMode.Photo:
					action = MediaShareAction.TakeScreenshot;
					break;
				case ActionMode.Video:
					switch(CurrentVideoMode)
					{
						case VideoMode.Rec:
							action = MediaShareAction.StartRecording;
							StartBlinkingButton();
							break;
						case VideoMode.Stop:
							action = MediaShareAction.StopRecording;
							StopBlinkingButton();
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// The event is raised before the video mode is toggled, so handlers see the mode that
			// was clicked. For example, when Rec is shown, StartRecording is raised and the sprite
			// then becomes Stop.
			OnActionPerformed(action);
			if(CurrentMode == ActionMode.Video)
			{
				SetNextVideoMode();
			}
		}

		private void ActionSwitchButtonOnClicked()
		{
			SetNextActionMode();
		}

		protected virtual void OnActionPerformed(MediaShareAction actionMode)
		{
			var handler = ActionPerformed;
			if(handler != null) handler(actionMode);
		}

		protected override void WidgetOnChange()
		{
			// On OSX and iOS, a widget narrower than the button background shrinks the background
			// to a square of the widget's width.
			if(DeviceInfo.Platform == DeviceInfo.PlatformType.OSX || DeviceInfo.Platform == DeviceInfo.PlatformType.iOS)
			{
				if(Widget.width < _actionButton.Background.width)
				{
					int transformWidth = Widget.width;
					_actionButton.Background.width = transformWidth;
					_actionButton.Background.height = transformWidth;
				}
			}
			base.WidgetOnChange();
		}

		private void SetCurrentActionButtonSprite()
		{
			string name;
			switch(CurrentMode)
			{
				case ActionMode.Photo:
					name = _photo;
					break;
				case ActionMode.Video:
					name = _videoModes[0];
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			// Both the normal sprite and the background sprite are set, unlike SetNextVideoMode,
			// which changes only normalSprite.
			_actionButton.normalSprite = _actionButton.Background.spriteName = name;
		}

		private void SetNextActionMode()
		{
			// Switching modes first stops any recording, so leaving video mode with Stop showing
			// raises StopRecording.
			StopRecording();
			// With two modes the index alternates 0, 1, 0.
			if (++_currentModeIndex >= _modes.Length)
				_currentModeIndex = 0;
			_actionSwitchButton.normalSprite = _modes[_currentModeIndex];
			SetCurrentActionButtonSprite();
		}

		private void SetNextVideoMode()
		{
			if (++_currentVideoModeIndex >= _videoModes.Length)
				_currentVideoModeIndex = 0;
			_actionButton.normalSprite = _videoModes[_currentVideoModeIndex];
		}
	}
}
