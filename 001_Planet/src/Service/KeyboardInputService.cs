/*
 * Wraps a finger input service and exposes its gameplay events (select, dig, build, drag) through
 * custom add/remove accessors, so subscribers attach straight to the wrapped service. The only
 * input this class reads itself is the Escape key, checked on each Update from the event service
 * it hooks in the constructor. When Escape is released, it raises EscapePressed. Dig finishing,
 * dead areas, chat area, block selection and using mode are passed through unchanged to the finger
 * service.
 */
using System;
using System.Collections.Generic;

using Planet.Service.UserInput;
using Planet.View;

using UnityEngine;

using Uniject;
using Uniject.Impl;

using Debug = UnityEngine.Debug;

namespace Planet.Service
{
    /// <summary>
    /// Checks for pressing the keyboard keys
    /// and forwards the finger input events.
    /// </summary>
    public class KeyboardInputService : TestableComponent, IKeyboardInputService
    {
        #region Constructors

        /// <summary>
        /// Hooks the per-frame Update at construction, so Escape checks start as soon as the object
        /// is built.
        /// </summary>
        public KeyboardInputService([Specify(Path = "Scripts")]TestableGameObject obj, IFingerInputService fingerInputService, IUnityEventService eventService)
            : base(obj)
        {
            FingerInputService = fingerInputService;
            eventService.Update += EventServiceOnUpdate;
        }

        #endregion
        #region Events

        /// <summary>
        /// Handlers are stored on FingerInputService, not here. If FingerInputService is replaced
        /// after subscribing, earlier handlers stay on the old instance and removing them later
        /// targets the new one.
        /// </summary>
        public event Action<bool, Vector2> Select 
        {
            add
            {
                FingerInputService.Select += value;
            }
            remove
            {
                FingerInputService.Select -= value;
            }
        }

        public event Action DigStop
        {
            add
            {
                FingerInputService.DigStop += value;
            }
            remove
            {
                FingerInputService.DigStop -= value;
            }
        }

        public event Action<Vector2> Build
        {
            add
            {
                FingerInputService.Build += value;
            }
            remove
            {
                FingerInputService.Build -= value;
            }
        }

        public event Action<Vector2> DragBegin
        {
            add
            {
                FingerInputService.DragBegin += value;
            }
            remove
            {
                FingerInputService.DragBegin -= value;
            }
        }

        public event Action<Vector2, DigEventArgs> Dig
        {
            add
            {
                FingerInputService.Dig += value;
            }
            remove
            {
                FingerInputService.Dig -= value;
            }
        }

        public event Action<Vector2> DigStart
        {
            add
            {
                FingerInputService.DigStart += value;
            }
            remove
            {
                FingerInputService.DigStart -= value;
            }
        }

        public event Action<Vector2> DragMove
        {
            add
            {
                FingerInputService.DragMove += value;
            }
            remove
            {
                FingerInputService.DragMove -= value;
            }
        }

        public event Action<Vector2> DragEnd
        {
            add
            {
                FingerInputService.DragEnd += value;
            }
            remove
            {
                FingerInputService.DragEnd -= value;
            }
        }

        #endregion

        private const float DoublePressTime = 0.5f;
        private float _spaceButtonPressedTime;
        
        private Vector2 _rotationAngle = Vector2.zero;
        protected IFingerInputService FingerInputService {get;set;}

        /// <summary>
        /// GetKeyUp is true only on the frame the key is released, so holding Escape raises
        /// EscapePressed once, not every frame.
        /// </summary>
        public void EventServiceOnUpdate()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                OnEscapePressed(); 
            }
        }

        public Vector2 RotationAngle
        {
            get
            {
                return _rotationAngle;
            }
            set
            {
                _rotationAngle = value;
            }
        }

        public bool Lock { get; set; }

        #region Input Keys

        public event Action EscapePressed;

        private void OnEscapePressed()
        {
            // Copying the delegate to a local first means the null check and the call see the same
            // invocation list, even if a handler is removed in between.
            var handler = EscapePressed;
            if (handler != null) handler();
        }
        #endregion

        #region IUserInputService

        public void Enable()
        {
            Lock = true;
        }

        public void Disable()
        {
            Lock = false;
        }

        /// <summary>
        /// Only the elapsed time is forwarded; the finger service decides what finishing a dig does
        /// with it.
        /// </summary>
        public void FinishDig(float elapsedTime)
        {
            FingerInputService.FinishDig(elapsedTime);
        }

        public void SetControlsDeadAreas(IEnumerable<Rect> rects)
        {
            FingerInputService.SetControlsDeadAreas(rects);
        }

        public void SetDeadAreas(List<Rect> rects)
        {
            FingerInputService.SetDeadAreas(rects);
        }

        public void SetChatDeadAreaEnabled(bool state)
        {
            FingerInputService.SetChatDeadAreaEnabled(state);
        }

        public void SetIsNewBlockSelected(bool isNewBlock)
        {
            FingerInputService.SetIsNewBlockSelected(isNewBlock);
        }

        /// <summary>
        /// Because of the default, calling SetUsingMode() with no argument turns using mode off.
        /// </summary>
        public void SetUsingMode(bool isUsing = false)
        {
            FingerInputService.SetUsingMode(isUsing);
        }
        #endregion
    }
}
