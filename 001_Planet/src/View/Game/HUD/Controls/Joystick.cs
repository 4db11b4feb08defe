/*
 * On-screen touch joystick that turns finger input into a movement vector. Each axis is clamped to
 * -1..1, and the vector is reported through PositionChanged only when it changes. One finger is
 * tracked at a time, claimed by a touch-down inside the start square, within the radius, outside
 * the exclusion area and off the center button. That finger's moves update the vector, and lifting
 * it returns the vector to zero. Four direction buttons set unit vectors while held, and the
 * center button reports jump clicks and presses. Ready fires once the widget's layout is known and
 * DeadArea is set.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Controls
{
    public class Joystick : TestableComponent, IJoystick
    {
        /// <summary>
        /// Alpha applied to all seven joystick sprites in the constructor.
        /// </summary>
        private const float TransparencyLevel = 0.6f;

        [Specify("Background")] private UISprite _background;
        [Specify("Buttons/3.BackwardButton")] private UIButtonAdv _backwardButton;
        [Specify("Buttons")] private Transform _buttons;
        [Specify("Buttons/1.CenterButton")] private UIButtonAdv _centerButton;
        [Specify("Buttons/1.CenterButton/Circle")] private UISprite _centerButtonSprite;

        [Specify("Buttons/1.CenterButton")]
        private BoxCollider _centerButtonBoxCollider;

        [Specify("CrossBackground")] private UISprite _crossBackground;
        private Vector2 _center;
        private readonly IOptions _options;
        private float _radius;
        /// <summary>
        /// Anchor values handed to SetUnifiedAnchor for each hand mode. SetScale rewrites the first
        /// two entries of _leftHanded, and the change takes effect on the next left-handed
        /// anchoring.
        /// </summary>
        private readonly int[] _leftHanded = {-275, -1, 1, 275 };
        private readonly int[] _rightHanded = {1, 275, 1, 275};
        /// <summary>
        /// Sprites whose alpha is set by the constructor and whose enabled state is set together by
        /// Visible.
        /// </summary>
        private readonly List<UISprite> _uiSprites;

        [Specify("Buttons/2.ForwardButton")] private UIButtonAdv _forwardButton;

        [Specify("Buttons/4.LeftButton")] private UIButtonAdv _leftButton;

        [Specify("Buttons/5.RightButton")] private UIButtonAdv _rightButton;

        /// <summary>
        /// True while a direction or center button is held. It blocks finger tracking in
        /// UpdatePosition until release or drag.
        /// </summary>
        private bool _buttonPressed;
        /// <summary>
        /// Index of the tracked finger, or -1 when no finger is tracked.
        /// </summary>
        private int _finger = -1;
        private readonly IUIRootInheritor _uiRootInheritor;

        [Specify]
        private UIWidget _widget;

        private bool _visible = true;
        /// <summary>
        /// Right-handed anchors captured in the constructor; SetOffset always starts from these.
        /// </summary>
        private readonly AnchorAdvanced _originalAnchors;
        /// <summary>
        /// Screen rect where touch-downs are ignored even inside the start square.
        /// </summary>
        private Rect _exclusionArea;

        public Joystick([Resource ("Prefabs/View/Game/HUD/Joystick", ScenePath = "UI Root/Game")] TestableGameObject obj,
            IOptions options, IUIRootInheritor uiRootInheritor,
            IFingerGesturesWrapper fingerGesturesWrapper)
            : base(obj)
        {
            this.SetLocalScale(1);
            _uiRootInheritor = uiRootInheritor;
            _options = options;
            fingerGesturesWrapper.FingerDown += FingerGesturesOnFingerDown;
            fingerGesturesWrapper.FingerUp += FingerGesturesOnFingerUp;
            fingerGesturesWrapper.FingerMove += FingerGesturesOnFingerMove;
            fingerGesturesWrapper.FingerStationary += FingerGesturesOnFingerStationary;
            // The center button also acts as the jump button: it raises JumpButtonClicked and
            // JumpButtonPressed besides its joystick press handling.
            _centerButton.Clicked += OnJumpButtonClicked;
            _centerButton.Pressed += OnJumpButtonPressed;
            _centerButton.Pressed += (state) => ButtonOnPress(state, JoystickButton.Center);
            // Dragging on any button clears _buttonPressed, so finger tracking can resume.
            _centerButton.Dragged += ButtonOnDrag;
            _forwardButton.Pressed += (state) => ButtonOnPress(state, JoystickButton.Forward);
            _forwardButton.Dragged += ButtonOnDrag;
            _backwardButton.Pressed += (state) => ButtonOnPress(state, JoystickButton.Backward);
            _backwardButton.Dragged += ButtonOnDrag;
            _rightButton.Pressed += (state) => ButtonOnPress(state, JoystickButton.Right);
            _rightButton.Dragged += ButtonOnDrag;
            _leftButton.Pressed += (state) => ButtonOnPress(state, JoystickButton.Left);
            _leftButton.Dragged += ButtonOnDrag;
            _uiSprites = new List<UISprite>
            {
                _background,
                _crossBackground,
                _centerButton.GetComponentInChildren<UISprite>(),
                _forwardButton.GetComponentInChildren<UISprite>(),
                _backwardButton.GetComponentInChildren<UISprite>(),
                _rightButton.GetComponentInChildren<UISprite>(),
                _leftButton.GetComponentInChildren<UISprite>(),
            };

            foreach (var sprite in _uiSprites)
            {
                var color = sprite.color;
                color.a = TransparencyLevel;
                sprite.color = color;
            }

            _widget.SetAnchor(uiRootInheritor.Transform);
            _centerButton.DisableClickSound();
            _forwardButton.DisableClickSound();
            _backwardButton.DisableClickSound();
            _rightButton.DisableClickSound();
            _leftButton.DisableClickSound();
            CalculateStartLimit();

            // Starts in the right-handed layout, and the anchors are captured right after so
            // SetOffset has a base to shift from.
            _widget.SetUnifiedAnchor(_uiRootInheritor.Transform, _rightHanded, NGUIExtensions.AnchorRelative.BottomLeft);
            _originalAnchors = _widget.GetAnchorsAdvanced();
            // Computes DeadArea and fires Ready once NGUI reports the widget's layout change.
            _widget.onChange += WidgetOnChange;
        }

        /// <summary>
        /// Moves the joystick up by offset. DeadArea is cleared first, so Ready subscribers added
        /// before the new layout wait for it. The start square and center are raised by the same
        /// offset, and WidgetOnChange is rehooked to pick up the new rect.
        /// </summary>
        public void SetOffset(int offset)
        {
            DeadArea = default(Rect);
            CalculateStartLimit(offset);
            _widget.onChange += WidgetOnChange;
            NGUIExtensions.SetVerticalOffset(_widget, _originalAnchors, offset, false, AdsManager.OffsetDirection.Bottom);
        }

        public Transform JumpButton
        {
            get { return _centerButtonSprite.transform; }
        }

        /// <summary>
        /// Drops the tracked finger and reports a zero vector if the current one is nonzero.
        /// </summary>
        public void Stop()
        {
            _finger = -1;
            ChangePosition(Vector2.zero);
        }

        public event Action JumpButtonClicked;
        public event Action<bool> JumpButtonPressed;
        public event Action<Vector2> PositionChanged;
        private event Action _ready;

        /// <summary>
        /// A subscriber added after DeadArea is set triggers OnReady at once, which calls every
        /// current subscriber, not just the new one.
        /// </summary>
        public event Action Ready
        {
            add
            {
                _ready += value;

                if (DeadArea != default(Rect))
                    OnReady();
            }
            remove { _ready -= value; }
        }

        public Rect DeadArea { get; private set; }
        public Vector2 Position { get; private set; }

        public Vector2 Size
        {
            // Background scale times the joystick's own x scale, which SetScale sets to 1/scale.
            get { return _background.GetVector2Scale() * Obj.Transform.LocalScale.x; }
        }

        private Rect StartLimit { get; set; }

        public ITransform Transform
        {
            // Builds a new wrapper around the background's game object on each read.
            get { return new UnityTransform(_background.transform.gameObject); }
        }

        public bool Visible
        {
            get { return _visible; }
            // Only the sprites' enabled flags change, and nothing happens when the value is
            // unchanged.
            set
            {
                if (_visible == value)
                    return;

                _visible = value;
                foreach (var sprite in _uiSprites)
                {
                    sprite.enabled = value;
                }
            }
        }

        public void SetExclusionArea(Rect last)
        {
            _exclusionArea = last;
        }

        /// <summary>
        /// Re-anchors to the bottom-right corner for left-handed play or bottom-left otherwise. It
        /// then rehooks WidgetOnChange so DeadArea follows the move.
        /// </summary>
        public void SetLeftHandMode(bool isLeftHand)
        {
            if (isLeftHand)
                _widget.SetUnifiedAnchor(_uiRootInheritor.Transform, _leftHanded, NGUIExtensions.AnchorRelative.BottomRight);
            else
                _widget.SetUnifiedAnchor(_uiRootInheritor.Transform, _rightHanded,
                    NGUIExtensions.AnchorRelative.BottomLeft);

            _widget.onChange += WidgetOnChange;
        }

        /// <summary>
        /// Shrinks the joystick to 1/scale and rebuilds the start square with offset 0. The
        /// left-handed anchor values are adjusted from their current values, so repeated calls
        /// compound. Scale 2 turns -275 into -137 (truncated) and -1 into -1 + 275 - 137 = 137.
        /// </summary>
        public void SetScale(float scale)
        {
            this.SetLocalScale(1 / scale);
            CalculateStartLimit();
            _leftHanded[0] = (int)(_leftHanded[0] / scale);
            _leftHanded[1] += Mathf.Abs(_leftHanded[3]) - Mathf.Abs(_leftHanded[0]);
        }

        private void ButtonOnDrag()
        {
            _buttonPressed = false;
        }

        /// <summary>
        /// The held state is recorded before the switch. Direction buttons set a unit vector
        /// through ChangePosition directly, which the _buttonPressed check in UpdatePosition does
        /// not block.
        /// </summary>
        private void ButtonOnPress(bool state, JoystickButton joystickButton)
        {
            _buttonPressed = state;
            switch (joystickButton)
            {
                case JoystickButton.Center:
                    if (state)
                        UpdatePosition(_center);
                    break;
                case JoystickButton.Forward:
                    ChangePosition(state ? Vector2.up : Vector2.zero);
                    break;
                case JoystickButton.Backward:
                    ChangePosition(state ? -Vector2.up : Vector2.zero);
                    break;
                case JoystickButton.Left:
                    ChangePosition(state ? -Vector2.right : Vector2.zero);
                    break;
                case JoystickButton.Right:
                    ChangePosition(state ? Vector2.right : Vector2.zero);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("joystickButton");
            }
        }

        /// <summary>
        /// Ignored while another finger is tracked.
        /// </summary>
        private void FingerGesturesOnFingerDown(int fingerIndex, Vector2 fingerPos)
        {
            if (_finger != -1)
                return;

            fingerPos = ShiftPosition(fingerPos);
            // The ray against the center button's collider, with a maximum distance of 10, keeps
            // touches on that button from being claimed as joystick input.
            if (StartLimit.Contains(fingerPos) && !_exclusionArea.Contains(fingerPos))
            {
                float distance = Vector2.Distance(fingerPos, _center);
                Ray ray = UICamera.mainCamera.ScreenPointToRay(fingerPos);
                RaycastHit raycastHit;
                bool onButton = _centerButtonBoxCollider.Raycast(ray, out raycastHit, 10f);

                // The distance test narrows the square start area to the circle of _radius around
                // the center.
                if (!onButton && distance < _radius)
                {
                    UpdatePosition(fingerPos);
                    _finger = fingerIndex;
                }
            }
        }

        private void FingerGesturesOnFingerMove(int fingerIndex, Vector2 fingerPos)
        {
            if (fingerIndex != _finger)
                return;

            fingerPos = ShiftPosition(fingerPos);
            UpdatePosition(fingerPos);
        }

        private void FingerGesturesOnFingerStationary(int fingerIndex, Vector2 fingerPos)
        {
            if (fingerIndex != _finger)
                return;

            fingerPos = ShiftPosition(fingerPos);

            UpdatePosition(fingerPos);
        }

        private void FingerGesturesOnFingerUp(int fingerIndex, Vector2 fingerPos)
        {
            if (fingerIndex != _finger)
                return;

            // Feeding the center gives (0,0), so the vector returns to zero unless a button is
            // held.
            UpdatePosition(_center);
            _finger = -1;
        }

        /// <summary>
        /// In left-handed mode, x is moved left by NGUIScreenResolution.X minus Size.x, converted
        /// to screen pixels. This maps touches into the same left-corner square that StartLimit and
        /// _center use.
        /// </summary>
        private Vector2 ShiftPosition(Vector2 fingerPos)
        {
            if (_options.IsLeftHandedMode)
                fingerPos = new Vector2(fingerPos.x - (Tools.Tools.NGUIScreenResolution.X - Size.x).ToScreenPixels(),
                    fingerPos.y);
            
            return fingerPos;
        }

        /// <summary>
        /// One-shot: assigning null removes this and any other onChange handler. The widget's rect
        /// then becomes DeadArea and Ready fires.
        /// </summary>
        private void WidgetOnChange()
        {
            _widget.onChange = null;
            DeadArea = _widget.GetRect();
            OnReady();
        }

        protected virtual void OnReady()
        {
            var handler = _ready;
            if (handler != null) handler();
        }

        private void ChangePosition(Vector2 newPosition)
        {
            // Repeated identical values raise no event.
            if (newPosition != Position)
            {
                Position = newPosition;
                OnPositionChanged(newPosition);
            }
        }

        private void OnPositionChanged(Vector2 position)
        {
            if (PositionChanged != null)
                PositionChanged(position);
        }

        private void OnJumpButtonClicked()
        {
            var handler = JumpButtonClicked;
            if (handler != null) handler();
        }

        protected virtual void OnJumpButtonPressed(bool state)
        {
            if (JumpButtonPressed != null)
                JumpButtonPressed(state);
        }

        /// <summary>
        /// Normalizes the offset from the center by the radius and clamps each axis separately, so
        /// diagonals can reach (1,1). Example: center (100,100), radius 100 and finger (150,250)
        /// give (0.5,1.5), clamped to (0.5,1). Ignored while a button is held.
        /// </summary>
        private void UpdatePosition(Vector2 fingerPos)
        {
            if (_buttonPressed)
                return;
            var newPosition = (fingerPos - _center) / _radius;
            newPosition = new Vector2(Mathf.Clamp(newPosition.x, -1, 1), Mathf.Clamp(newPosition.y, -1, 1));
            ChangePosition(newPosition);
        }

        /// <summary>
        /// The start square's side is twice the Buttons node's local x times the joystick's scale,
        /// converted to screen pixels and truncated. For a 300-pixel side and offset 20: center
        /// (150,170), radius 150, and StartLimit from (0,20) sized 300x300.
        /// </summary>
        private void CalculateStartLimit(int offset = 0)
        {
            float sideSize =
                (int)(_buttons.localPosition.x * 2 * Obj.Transform.LocalScale.x).ToScreenPixels();
            _center = new Vector2(sideSize/2 , sideSize/2 + offset);
            _radius = sideSize / 2;

            StartLimit = new Rect(new Vector2(0, offset), new Vector2(sideSize, sideSize));
        }
    }
}
