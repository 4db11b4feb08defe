using System;
using System.Collections.Generic;
using Planet.Tools;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Follows one finger on the game screen. Going down selects the block under it; moving
    /// farther than DragThreshold turns it into a drag (looking around); holding still for
    /// HoldTime starts digging, with Dig raised every frame until the finger goes up; a short tap
    /// builds. Fingers that go down inside a dead area are left to the HUD.
    /// </summary>
    public class FingerInputService : IFingerInputService
    {
        /// <summary>
        /// Pixels a finger may move and still count as a tap or a hold.
        /// </summary>
        private const float DragThreshold = 10f;

        /// <summary>
        /// Seconds a finger is held before digging starts.
        /// </summary>
        private const float HoldTime = 0.3f;

        /// <summary>
        /// Seconds after DigStart before the dig counts, passed on with each Dig.
        /// </summary>
        private const float DigTimeDelay = 0f;

        private const int NoFinger = -1;

        private readonly List<Rect> _controlsDeadAreas = new List<Rect>();
        private List<Rect> _deadAreas = new List<Rect>();
        private bool _chatDeadAreaEnabled = true;
        private bool _isUsingMode;

        private int _finger = NoFinger;
        private Vector2 _fingerStartPosition;
        private float _fingerStartTime;
        private bool _isDragging;
        private bool _isDigging;
        private DigEventArgs _digEventArgs;

        public FingerInputService(IFingerGesturesWrapper fingerGesturesWrapper)
        {
            fingerGesturesWrapper.FingerDown += FingerGesturesOnFingerDown;
            fingerGesturesWrapper.FingerMove += FingerGesturesOnFingerMove;
            fingerGesturesWrapper.FingerStationary += FingerGesturesOnFingerStationary;
            fingerGesturesWrapper.FingerUp += FingerGesturesOnFingerUp;
        }

        public event Action<bool, Vector2> Select;
        public event Action<Vector2> Build;
        public event Action<Vector2> DigStart;
        public event Action<Vector2, DigEventArgs> Dig;
        public event Action DigStop;
        public event Action<Vector2> DragBegin;
        public event Action<Vector2> DragMove;
        public event Action<Vector2> DragEnd;

        public void FinishDig(float elapsedTime)
        {
            // The block is gone; a finger still held goes on digging the next block from now.
            if (_isDigging)
            {
                _digEventArgs = new DigEventArgs(Time.time, DigTimeDelay);
            }
        }

        public void SetControlsDeadAreas(IEnumerable<Rect> rects)
        {
            _controlsDeadAreas.Clear();
            if (rects != null)
            {
                _controlsDeadAreas.AddRange(rects);
            }
        }

        public void SetDeadAreas(List<Rect> rects)
        {
            _deadAreas = rects ?? new List<Rect>();
        }

        public void SetChatDeadAreaEnabled(bool state)
        {
            _chatDeadAreaEnabled = state;
        }

        public void SetIsNewBlockSelected(bool isNewBlock)
        {
            // Digging a different block starts its time over.
            if (isNewBlock && _isDigging)
            {
                _digEventArgs = new DigEventArgs(Time.time, DigTimeDelay);
            }
        }

        public void SetUsingMode(bool isUsing = false)
        {
            _isUsingMode = isUsing;
        }

        private bool IsInDeadArea(Vector2 position)
        {
            foreach (var rect in _controlsDeadAreas)
            {
                if (rect.Contains(position))
                {
                    return true;
                }
            }

            for (var i = 0; i < _deadAreas.Count; i++)
            {
                // The last area is the chat drop-down's, which counts only while enabled.
                if (i == _deadAreas.Count - 1 && !_chatDeadAreaEnabled)
                {
                    continue;
                }

                if (_deadAreas[i].Contains(position))
                {
                    return true;
                }
            }

            return false;
        }

        private void FingerGesturesOnFingerDown(int fingerIndex, Vector2 position)
        {
            if (_finger != NoFinger || IsInDeadArea(position))
            {
                return;
            }

            _finger = fingerIndex;
            _fingerStartPosition = position;
            _fingerStartTime = Time.time;
            _isDragging = false;
            _isDigging = false;

            OnSelect(true, position);
        }

        private void FingerGesturesOnFingerMove(int fingerIndex, Vector2 position)
        {
            if (fingerIndex != _finger)
            {
                return;
            }

            if (_isDigging)
            {
                OnDig(position);
                return;
            }

            if (!_isDragging && Vector2.Distance(position, _fingerStartPosition) > DragThreshold)
            {
                _isDragging = true;
                OnSelect(false, position);
                Raise(DragBegin, _fingerStartPosition);
            }

            if (_isDragging)
            {
                Raise(DragMove, position);
            }
        }

        private void FingerGesturesOnFingerStationary(int fingerIndex, Vector2 position)
        {
            if (fingerIndex != _finger || _isDragging)
            {
                return;
            }

            if (!_isDigging)
            {
                // Items used by holding (food, the bow) are used from the moment the finger rests.
                if (!_isUsingMode && Time.time - _fingerStartTime < HoldTime)
                {
                    return;
                }

                _isDigging = true;
                _digEventArgs = new DigEventArgs(Time.time, DigTimeDelay);
                Raise(DigStart, position);
            }

            OnDig(position);
        }

        private void FingerGesturesOnFingerUp(int fingerIndex, Vector2 position)
        {
            if (fingerIndex != _finger)
            {
                return;
            }

            _finger = NoFinger;

            if (_isDragging)
            {
                _isDragging = false;
                Raise(DragEnd, position);
                return;
            }

            OnSelect(false, position);

            if (_isDigging)
            {
                _isDigging = false;
                var handler = DigStop;
                if (handler != null) handler();
                return;
            }

            Raise(Build, position);
        }

        private void OnDig(Vector2 position)
        {
            var handler = Dig;
            if (handler != null) handler(position, _digEventArgs);
        }

        private void OnSelect(bool state, Vector2 position)
        {
            var handler = Select;
            if (handler != null) handler(state, position);
        }

        private static void Raise(Action<Vector2> handler, Vector2 position)
        {
            if (handler != null)
            {
                handler(position);
            }
        }
    }
}
