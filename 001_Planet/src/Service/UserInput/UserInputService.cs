using System;
using Ninject;
using Planet.Controller;
using Planet.Controller.Game;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Gathers a game's input into one set of events: the on-screen controls (the touch input
    /// controller each mode registers), the keyboard input service's gestures and Escape, and the
    /// keys read every frame: W, A, S, D or the arrows move, Space jumps, Left Shift sneaks, and
    /// the number keys, E, T, H, C, F1, F2, Control and the scroll wheel are passed on. Nothing is
    /// raised while input is disabled.
    /// </summary>
    public abstract class UserInputService : IUserInputService
    {
        /// <summary>
        /// Degrees the camera turns per pixel of drag.
        /// </summary>
        private const float LookSensitivity = 0.25f;

        private const float MaxPitch = 90f;

        private IKeyboardInputService _keyboardInputService;
        private IUnityEventService _eventService;
        private Vector2 _keyboardMove;
        private bool _jumpKeyHeld;
        private bool _sneakKeyHeld;
        private Vector2 _lastDragPosition;
        private Vector2 _rotationAngle;

        protected UserInputService(IInputServiceFactory inputServiceFactory,
                                   IOptions options,
                                   ITimeController timeController,
                                   IGenericFactory<ITouchInputController> touchInputControllerFactory)
        {
            InputServiceFactory = inputServiceFactory;
            Options = options;
            TimeController = timeController;
            TouchInputControllerFactory = touchInputControllerFactory;
        }

        public event Action EscapePressed;
        public event Action<KeyCode> AlphanumericKeyButtonPressed;
        public event Action CButtonPressed;
        public event Action<bool> ControlButtonPressed;
        public event Action EButtonPressed;
        public event Action F1ButtonPressed;
        public event Action F2ButtonPressed;
        public event Action HButtonPressed;
        public event Action<float> Scrolled;
        public event Action TButtonPressed;
        public event Action<Vector2> Move;
        public event Action<Quaternion> Look;
        public event Action<bool> FlyUp;
        public event Action<bool> FlyDown;
        public event Action<bool> FlyModeSet;
        public event Action<bool> SneakModeSet;
        public event Action<bool, Vector2> Select;
        public event Func<Vector2, ProcessBlockResult> Build;
        public event Action<Vector2> DigStart;
        public event Func<Vector2, DigEventArgs, ProcessBlockResult> Dig;
        public event Action DigStop;

        /// <summary>
        /// The frame events the movement keys are read on.
        /// </summary>
        [Inject]
        public IUnityEventService EventService
        {
            get { return _eventService; }
            set { _eventService = value; }
        }

        public bool Enabled { get; private set; }

        protected IInputServiceFactory InputServiceFactory { get; private set; }

        protected IOptions Options { get; private set; }

        protected ITimeController TimeController { get; private set; }

        protected IGenericFactory<ITouchInputController> TouchInputControllerFactory { get; private set; }

        /// <summary>
        /// The touch input controller registered by the mode, or null before registration.
        /// </summary>
        protected abstract ITouchInputController TouchInputController { get; }

        public abstract void RegisterTouchInputController();

        public void Enable()
        {
            Enabled = true;
            if (_keyboardInputService != null)
            {
                _keyboardInputService.Enable();
            }
        }

        /// <summary>
        /// Held keys are let go first, so the player does not keep walking while input is off.
        /// </summary>
        public void Disable()
        {
            ReleaseKeys();
            Enabled = false;
            if (_keyboardInputService != null)
            {
                _keyboardInputService.Disable();
            }
        }

        public void FinishDig(float elapsedTime)
        {
            if (_keyboardInputService != null)
            {
                _keyboardInputService.FinishDig(elapsedTime);
            }
        }

        public void InitializeRotationAngle(Vector2 headRotation)
        {
            // Euler angles come in [0, 360); pitch is kept in [-180, 180) so it can be clamped
            // around the horizon.
            _rotationAngle = new Vector2(Mathf.DeltaAngle(0f, headRotation.x), headRotation.y);
            if (_keyboardInputService != null)
            {
                _keyboardInputService.RotationAngle = _rotationAngle;
            }
        }

        public void RegisterKeyboardController()
        {
            if (_keyboardInputService != null)
            {
                return;
            }

            _keyboardInputService = InputServiceFactory.CreateKeyboardInputService();
            _keyboardInputService.RotationAngle = _rotationAngle;
            if (Enabled)
            {
                _keyboardInputService.Enable();
            }
            else
            {
                _keyboardInputService.Disable();
            }

            _keyboardInputService.EscapePressed += KeyboardInputServiceOnEscapePressed;
            _keyboardInputService.Select += KeyboardInputServiceOnSelect;
            _keyboardInputService.Build += KeyboardInputServiceOnBuild;
            _keyboardInputService.DigStart += KeyboardInputServiceOnDigStart;
            _keyboardInputService.Dig += KeyboardInputServiceOnDig;
            _keyboardInputService.DigStop += KeyboardInputServiceOnDigStop;
            _keyboardInputService.DragBegin += KeyboardInputServiceOnDragBegin;
            _keyboardInputService.DragMove += KeyboardInputServiceOnDragMove;

            if (_eventService != null)
            {
                _eventService.Update += EventServiceOnUpdate;
            }
        }

        public void SetIsNewBlockSelected(bool isNewBlock)
        {
            if (_keyboardInputService != null)
            {
                _keyboardInputService.SetIsNewBlockSelected(isNewBlock);
            }
        }

        public void SetUseMode(bool isUsing)
        {
            if (_keyboardInputService != null)
            {
                _keyboardInputService.SetUsingMode(isUsing);
            }
        }

        public void ShowView()
        {
            if (TouchInputController != null)
            {
                TouchInputController.ShowView();
            }
        }

        public void UnregisterKeyboardController()
        {
            if (_keyboardInputService == null)
            {
                return;
            }

            if (_eventService != null)
            {
                _eventService.Update -= EventServiceOnUpdate;
            }

            ReleaseKeys();

            _keyboardInputService.EscapePressed -= KeyboardInputServiceOnEscapePressed;
            _keyboardInputService.Select -= KeyboardInputServiceOnSelect;
            _keyboardInputService.Build -= KeyboardInputServiceOnBuild;
            _keyboardInputService.DigStart -= KeyboardInputServiceOnDigStart;
            _keyboardInputService.Dig -= KeyboardInputServiceOnDig;
            _keyboardInputService.DigStop -= KeyboardInputServiceOnDigStop;
            _keyboardInputService.DragBegin -= KeyboardInputServiceOnDragBegin;
            _keyboardInputService.DragMove -= KeyboardInputServiceOnDragMove;
            _keyboardInputService = null;
        }

        /// <summary>
        /// Drops the controller's events and hands it back to its factory.
        /// </summary>
        public virtual void UnregisterTouchInputController()
        {
            var touchInputController = TouchInputController;
            if (touchInputController == null)
            {
                return;
            }

            touchInputController.Move -= OnMove;
            touchInputController.FlyUp -= OnFlyUp;
            touchInputController.FlyModeSet -= OnFlyModeSet;
            touchInputController.SneakModeSet -= OnSneakModeSet;
            TouchInputControllerFactory.Release(touchInputController);
        }

        /// <summary>
        /// Listens to the registered touch input controller; FlyDown is creative's own.
        /// </summary>
        protected void Subscribe()
        {
            TouchInputController.Move += OnMove;
            TouchInputController.FlyUp += OnFlyUp;
            TouchInputController.FlyModeSet += OnFlyModeSet;
            TouchInputController.SneakModeSet += OnSneakModeSet;
        }

        protected void OnFlyDown(bool state)
        {
            var handler = FlyDown;
            if (Enabled && handler != null) handler(state);
        }

        protected void OnFlyModeSet(bool isFlying)
        {
            var handler = FlyModeSet;
            if (Enabled && handler != null) handler(isFlying);
        }

        protected void OnFlyUp(bool state)
        {
            var handler = FlyUp;
            if (Enabled && handler != null) handler(state);
        }

        protected void OnMove(Vector2 position)
        {
            var handler = Move;
            if (Enabled && handler != null) handler(position);
        }

        protected void OnSneakModeSet(bool isSneakMode)
        {
            var handler = SneakModeSet;
            if (Enabled && handler != null) handler(isSneakMode);
        }

        /// <summary>
        /// Movement keys are read as held state every frame; an event is raised only when what is
        /// held changes.
        /// </summary>
        private void EventServiceOnUpdate()
        {
            // The help (F1) and F2 toggle their windows, so they are read while input is off, as Escape is.
            RaiseOnKeyDown(KeyCode.F1, F1ButtonPressed);
            RaiseOnKeyDown(KeyCode.F2, F2ButtonPressed);
            if (!Enabled)
            {
                return;
            }

            var move = Vector2.zero;
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow)) move.y += 1f;
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow)) move.y -= 1f;
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) move.x += 1f;
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) move.x -= 1f;

            // Diagonals are kept at the length of a straight move, as on the move pad.
            move = move.normalized;
            if (move != _keyboardMove)
            {
                _keyboardMove = move;
                OnMove(move);
            }

            var jump = Input.GetKey(KeyCode.Space);
            if (jump != _jumpKeyHeld)
            {
                _jumpKeyHeld = jump;
                OnFlyUp(jump);
            }

            var sneak = Input.GetKey(KeyCode.LeftShift);
            if (sneak != _sneakKeyHeld)
            {
                _sneakKeyHeld = sneak;
                OnSneakModeSet(sneak);
            }

            for (var key = KeyCode.Alpha1; key <= KeyCode.Alpha9; key++)
            {
                if (Input.GetKeyDown(key) && AlphanumericKeyButtonPressed != null) AlphanumericKeyButtonPressed(key);
            }

            RaiseOnKeyDown(KeyCode.C, CButtonPressed);
            RaiseOnKeyDown(KeyCode.E, EButtonPressed);
            RaiseOnKeyDown(KeyCode.H, HButtonPressed);
            RaiseOnKeyDown(KeyCode.T, TButtonPressed);

            var controlButtonPressed = ControlButtonPressed;
            if (controlButtonPressed != null && Input.GetKeyDown(KeyCode.LeftControl)) controlButtonPressed(true);
            if (controlButtonPressed != null && Input.GetKeyUp(KeyCode.LeftControl)) controlButtonPressed(false);

            var scroll = Input.GetAxis("Mouse ScrollWheel");
            if (scroll != 0f && Scrolled != null) Scrolled(scroll);
        }

        private static void RaiseOnKeyDown(KeyCode key, Action handler)
        {
            if (handler != null && Input.GetKeyDown(key)) handler();
        }

        private void ReleaseKeys()
        {
            if (_keyboardMove != Vector2.zero)
            {
                _keyboardMove = Vector2.zero;
                OnMove(Vector2.zero);
            }

            if (_jumpKeyHeld)
            {
                _jumpKeyHeld = false;
                OnFlyUp(false);
            }

            if (_sneakKeyHeld)
            {
                _sneakKeyHeld = false;
                OnSneakModeSet(false);
            }
        }

        private void KeyboardInputServiceOnEscapePressed()
        {
            // Escape also works while input is off, so open windows can still be closed.
            var handler = EscapePressed;
            if (handler != null) handler();
        }

        private void KeyboardInputServiceOnSelect(bool state, Vector2 position)
        {
            var handler = Select;
            if (Enabled && handler != null) handler(state, position);
        }

        private void KeyboardInputServiceOnBuild(Vector2 position)
        {
            var handler = Build;
            if (Enabled && handler != null) handler(position);
        }

        private void KeyboardInputServiceOnDigStart(Vector2 position)
        {
            var handler = DigStart;
            if (Enabled && handler != null) handler(position);
        }

        private void KeyboardInputServiceOnDig(Vector2 position, DigEventArgs digEventArgs)
        {
            var handler = Dig;
            if (Enabled && handler != null) handler(position, digEventArgs);
        }

        private void KeyboardInputServiceOnDigStop()
        {
            // A dig in progress is always ended, even when input was turned off meanwhile.
            var handler = DigStop;
            if (handler != null) handler();
        }

        private void KeyboardInputServiceOnDragBegin(Vector2 position)
        {
            _lastDragPosition = position;
        }

        /// <summary>
        /// Dragging right turns right and dragging up looks up (down with the inverted Y axis
        /// option); pitch stops at straight up and straight down.
        /// </summary>
        private void KeyboardInputServiceOnDragMove(Vector2 position)
        {
            var delta = position - _lastDragPosition;
            _lastDragPosition = position;

            if (!Enabled)
            {
                return;
            }

            var pitchDelta = delta.y * LookSensitivity;
            var pitch = _rotationAngle.x + (Options.InvertYAxis ? pitchDelta : -pitchDelta);
            _rotationAngle = new Vector2(Mathf.Clamp(pitch, -MaxPitch, MaxPitch), Mathf.Repeat(_rotationAngle.y + delta.x * LookSensitivity, 360f));
            _keyboardInputService.RotationAngle = _rotationAngle;

            var handler = Look;
            if (handler != null) handler(Quaternion.Euler(_rotationAngle.x, _rotationAngle.y, 0f));
        }
    }
}
