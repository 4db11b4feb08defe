/*
 * An FPS counter that samples on every update while shown. It adds timeScale/deltaTime to a sum
 * and averages it over the frame count. When at least one second has passed since the last
 * refresh, it writes the rounded value and colors the label red below 10, yellow below 29.9 and
 * white otherwise, then resets the sum and count. For example, deltaTime 0.02 at timeScale 1 adds
 * 50 per frame and shows a white "FPS: 50".
 */
using System;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.FPS
{
	public class FPSView : View, IFPSView
	{
		[Specify("Label")]
		private UILabel _fpsLabel;
		[Specify]
		private UISprite _widget;
		private float _accum;
		private float _fps;
		private int _frames;
		private float _lastTime;

		public FPSView([Resource("Prefabs/View/Game/HUD/FPS",
			ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUnityEventService eventService)
			: base(obj)
		{
			eventService.Update += EventServiceOnUpdate;
		}

		public UISprite Widget
		{
			get { return _widget; }
		}

		private void EventServiceOnUpdate()
		{
			if(IsShown != true)
				return;
			_accum += Time.timeScale/Time.deltaTime;
			++_frames;
			_fps = _accum/_frames;
			if(Time.time - _lastTime < 1)
				return;
			_lastTime = Time.time;
			_fpsLabel.color = _fps < 10
				? Color.red
				: _fps < 29.9
					? Color.yellow
					: Color.white;
			_fpsLabel.text = String.Format("FPS: {0:0}", _fps);
			_fpsLabel.fontSize = 26;
			_fpsLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
			_accum = 0.0f;
			_frames = 0;
		}

		public void SetAnchor(AnchorAdvanced anchor)
		{
			Widget.SetAnchorAdvanced(anchor);
		}
	}
}
