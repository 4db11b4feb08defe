/*
 * A touch HUD view that combines on-screen jump and sneak buttons with an injected joystick and
 * raises their input again as its own events. Readiness is tracked with two bits: the buttons
 * widget's next onChange and the joystick's Ready each record a dead-area rectangle and set one
 * bit. Ready is raised once both bits are set. SetLeftHandMode and SetOffset clear the bits and
 * re-subscribe both one-shot handlers, so Ready fires again after each relayout. Release
 * unsubscribes from the joystick and clears the view's events.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using Planet.View.UIRootInheritor;

namespace Planet.View.Game.HUD.Controls
{
	public abstract class TouchControlsView : View, ITouchControlsView
	{
		[Flags]
		private enum ReadyFlags
		{
			None = 0,
			Joystick = 1,
			Controls = 4,
			/// <summary>
			/// All equals Joystick | Controls (1 | 4); the ready handlers compare for exact
			/// equality with it.
			/// </summary>
			All = 5
		}

		[Specify("BottomRightButtons")]
		private UIWidget _buttonsWidget;
		[Specify("Cross")]
		private UISprite _cross;
		[Specify("BottomRightButtons/2.FlyButton")]
		protected UIStateButton FlyButton;
		[Specify("BottomRightButtons/3.JumpButton")]
		protected UIIconButton JumpButton;
		[Specify("BottomRightButtons/1.SneakButton")]
		protected UIStateButton SneakButton;
		/// <summary>
		/// Index 0 holds the joystick's dead area and index 1 holds the buttons widget's screen
		/// rectangle, each written by its ready handler.
		/// </summary>
		private readonly UnityEngine.Rect[] _deadAreas = new UnityEngine.Rect[2];
		private readonly AnchorAdvanced _rightHanded;
		private bool _isSneakMode;
		/// <summary>
		/// The last jump press state forwarded from the joystick, used to release the jump when the
		/// joystick moves.
		/// </summary>
		private bool _joystickJumpState;
		private readonly AnchorAdvanced _leftHanded;
		private readonly AnchorAdvanced _originalAnchors;
		private ReadyFlags _readyFlags = ReadyFlags.None;

		public event Action JumpButtonClick;
		public event Action<bool> JumpButtonPress;
		public event Action<Vector2> PositionChanged;
		public event Action Ready;
		public event Action SneakButtonClick;
		
		protected TouchControlsView(
			[Resource("Prefabs/View/Game/HUD/Controls",
				ScenePath = "UI Root/Game",
				DontCreateDuplicates = true)] TestableGameObject obj,
			IJoystick joystick,
			IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			Joystick = joystick;

			JumpButton.DisableClickSound();
			SneakButton.DisableClickSound();

			// The right-handed layout is the initial anchor and also the baseline for SetOffset.
			// WidgetHeight is virtual and read here, so a subclass override sets the height used
			// by both layouts.
			_originalAnchors = _rightHanded = new AnchorAdvanced(uiRootInheritor.Transform,
				new[] { -87, -6, 6, WidgetHeight }, NGUIExtensions.AnchorRelative.BottomRight);
			_leftHanded = new AnchorAdvanced(uiRootInheritor.Transform, new[] { 6, 87, 6, WidgetHeight }, NGUIExtensions.AnchorRelative.BottomLeft);

			_buttonsWidget.SetAnchorAdvanced(_originalAnchors);
			// This is a one-shot subscription, because the handler removes itself on its first
			// call.
			_buttonsWidget.onChange += ButtonsWidgetOnChange;
			JumpButton.Clicked += JumpButtonOnClick;
			JumpButton.Pressed += JumpButtonOnPress;
			SneakButton.Clicked += SneakButtonOnClick;

			Joystick.JumpButtonClicked += JoystickOnJumpButtonClicked;
			Joystick.JumpButtonPressed += JoystickOnJumpButtonPressed;
			Joystick.PositionChanged += JoystickOnPositionChanged;
			Joystick.Ready += JoystickOnReady;
		}

		protected virtual int WidgetHeight
		{
			get { return 250; }
		}

		public override void Close()
		{
			// The joystick is turned off before the base close and turned on again in Show.
			Joystick.Enabled = false;
			base.Close();
		}

		public UnityEngine.Rect[] DeadAreas
		{
			get { return _deadAreas; }
		}

		public bool IsSneakMode
		{
			get { return _isSneakMode; }
			set
			{
				_isSneakMode = value;
				// The sneak button's visual state mirrors the flag.
				SneakButton.Active = value;
			}
		}

		public IJoystick Joystick { get; private set; }

		public ITransform JoystickJumpButton
		{
			// A new transform wrapper is created on every read.
			get { return new UnityTransform(Joystick.JumpButton.gameObject); }
		}

		public ITransform RightJumpButton
		{
			get { return new UnityTransform(JumpButton.Background.transform.gameObject); }
		}

		public ITransform SneakButtonTransform
		{
			get { return new UnityTransform(SneakButton.Background.transform.gameObject); }
		}

		public UIWidget Widget
		{
			get { return _buttonsWidget; }
		}

		public void EnableCross(bool value)
		{
			_cross.gameObject.SetActive(value);
		}

		public void SetLeftHandMode(bool isLeftHand)
		{
			// Readiness is reset and both one-shot handlers are re-armed, because re-anchoring
			// produces a new widget change and the joystick reports Ready again.
			_readyFlags = ReadyFlags.None;
			if(isLeftHand)
				_buttonsWidget.SetUnifiedAnchor(_leftHanded);
			else
				_buttonsWidget.SetUnifiedAnchor(_rightHanded);
			_buttonsWidget.onChange += ButtonsWidgetOnChange;
			Joystick.SetLeftHandMode(isLeftHand);
			Joystick.Ready += JoystickOnReady;
		}

		public void SetOffset(int offset)
		{
			_readyFlags = ReadyFlags.None;
			Joystick.SetOffset(offset);
			Joystick.Ready += JoystickOnReady;
			_buttonsWidget.onChange += ButtonsWidgetOnChange;
			_buttonsWidget.SetVerticalOffset(_originalAnchors, offset);
		}

		public void SetScale(float buttonsScale, float joysticksScale)
		{
			_buttonsWidget.transform.localScale = UnityEngine.Vector3.one/buttonsScale;
			Joystick.SetScale(joysticksScale);

			// The left-handed anchor is edited in place. For example, with RightAbsolute 87,
			// LeftAbsolute 6 and buttonsScale 2, RightAbsolute becomes 43 and LeftAbsolute becomes
			// 6 - (87 - 43) = -38.
			var length = _leftHanded.RightAbsolute;
			_leftHanded.RightAbsolute = (int)(_leftHanded.RightAbsolute/buttonsScale);
			_leftHanded.LeftAbsolute = _leftHanded.LeftAbsolute - (MathU.Abs(length) - MathU.Abs(_leftHanded.RightAbsolute));

		}

		public override void Show()
		{
			Joystick.Enabled = true;
			base.Show();
		}

		protected virtual void JoystickOnJumpButtonClicked()
		{
			OnJumpButtonClick();
		}

		private void JoystickOnJumpButtonPressed(bool state)
		{
			OnJoystickJumpPress(state);
		}

		protected virtual void JumpButtonOnClick()
		{
			OnJumpButtonClick();
		}

		private void JumpButtonOnPress(bool state)
		{
			OnJumpButtonPress(state);
		}

		protected virtual void SneakButtonOnClick()
		{
			OnSneakButtonClick();
		}

		private void ButtonsWidgetOnChange()
		{
			// Unsubscribing first means only the first change after arming updates the dead area.
			_buttonsWidget.onChange -= ButtonsWidgetOnChange;
			_readyFlags |= ReadyFlags.Controls;
			var size = _buttonsWidget.GetVector2Scale();
			UnityEngine.Vector3 pos = _buttonsWidget.anchorCamera.WorldToScreenPoint(_buttonsWidget.transform.position);
			// The rectangle starts size.x to the left of the widget's screen position and extends
			// up by size.y.
			_deadAreas[1] = new UnityEngine.Rect(pos.x - size.x, pos.y, size.x, size.y);
			if(_readyFlags == ReadyFlags.All)
			{
				OnReady();
			}
		}

		private void JoystickOnPositionChanged(Vector2 vector2)
		{
			// Moving the joystick while its jump is held releases the jump by sending false, but
			// only when the position is nonzero.
			if(_joystickJumpState && !vector2.Equals(UnityEngine.Vector2.zero))
				OnJoystickJumpPress(false);
			if(PositionChanged != null)
				PositionChanged(vector2);
		}

		private void JoystickOnReady()
		{
			// Ready is handled once per arming; SetLeftHandMode and SetOffset subscribe again.
			Joystick.Ready -= JoystickOnReady;
			_deadAreas[0] = Joystick.DeadArea;
			_readyFlags |= ReadyFlags.Joystick;
			if(_readyFlags == ReadyFlags.All)
			{
				OnReady();
			}
		}

		protected virtual void OnJumpButtonClick()
		{
			var handler = JumpButtonClick;
			if(handler != null) handler();
		}

		private void OnJumpButtonPress(bool state)
		{
			if(JumpButtonPress != null)
				JumpButtonPress(state);
		}

		private void OnJoystickJumpPress(bool state)
		{
			// The joystick's press state is recorded here, whereas the on-screen jump button's
			// presses go through OnJumpButtonPress without it.
			_joystickJumpState = state;
			if(JumpButtonPress != null)
				JumpButtonPress(state);
		}

		private void OnReady()
		{
			var handler = Ready;
			if(handler != null) handler();
		}

		private void OnSneakButtonClick()
		{
			if(SneakButtonClick != null)
				SneakButtonClick();
		}

		public override IList<IReleasable> Release()
		{
			// Every joystick subscription is removed before base.Release, and the view's events
			// are nulled so their subscribers are dropped.
			Joystick.Enabled = false;
			Joystick.JumpButtonClicked -= JoystickOnJumpButtonClicked;
			Joystick.JumpButtonPressed -= JoystickOnJumpButtonPressed;
			Joystick.PositionChanged -= JoystickOnPositionChanged;
			Joystick.Ready -= JoystickOnReady;
			PositionChanged = null;
			SneakButtonClick = null;
			Ready = null;
			JumpButtonPress = null;
			return base.Release();
		}
	}
}
